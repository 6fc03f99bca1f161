// Stand-in for the game's options UI: each element keeps what it is given so the screen can be read
// back, and MachineConnector keeps each mod's menu under its ID.
using System.Collections.Generic;
using Menu.Remix.MixedUI;

public static class MachineConnector
{
    private static readonly Dictionary<string, OptionInterface> registered = new();

    public static void SetRegisteredOI(string modID, OptionInterface oi) => registered[modID] = oi;

    public static OptionInterface GetRegisteredOI(string modID) => registered[modID];
}

namespace Menu.Remix.MixedUI
{
    public class Configurable<T>
    {
        public T Value;
        public Configurable(T defaultValue) => Value = defaultValue;
    }

    public class OptionInterface
    {
        public readonly ConfigHolder config = new();
        public OpTab[] Tabs;
        public virtual void Initialize() { }

        public class ConfigHolder
        {
            /// <summary>
            /// In this stub the key is ignored and nothing is saved or loaded; the game's
            /// ConfigHolder keeps the setting under its key and persists its value.
            /// </summary>
            public Configurable<T> Bind<T>(string key, T defaultValue) => new(defaultValue);
        }
    }

    public class OpTab
    {
        public readonly string name;
        public readonly List<UIelement> items = new();
        public OpTab(OptionInterface owner, string name) => this.name = name;
        public void AddItems(params UIelement[] elements) => items.AddRange(elements);
    }

    public class UIelement
    {
        public readonly float x, y;
        public UIelement(float x, float y) { this.x = x; this.y = y; }
    }

    public class OpLabel : UIelement
    {
        public readonly string text;
        public readonly bool bigText;
        public OpLabel(float x, float y, string text, bool bigText = false) : base(x, y) { this.text = text; this.bigText = bigText; }
    }

    public class OpCheckBox : UIelement
    {
        public readonly Configurable<bool> cfg;
        public OpCheckBox(Configurable<bool> cfg, float x, float y) : base(x, y) => this.cfg = cfg;
    }
}
