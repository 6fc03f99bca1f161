// Stand-in for Unity and BepInEx, the loader: only what the plug-in uses. Not the real libraries.
namespace UnityEngine
{
    public class MonoBehaviour { }
}

namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new();
    }

    public class ManualLogSource
    {
        public void LogDebug(object data) => System.Console.WriteLine(data);
    }
}
