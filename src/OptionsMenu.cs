/*
 * Holds the mod's Remix settings. The constructor binds one boolean Configurable per creature kind
 * to the interface's config, and Initialize builds one tab with a labelled checkbox for each.
 * PupMagnetMain reads these Values whenever a slugpup AI spots a creature, so each checkbox
 * decides whether that kind gets befriended.
 */
using Menu.Remix.MixedUI;

namespace PupMagnet;

public class OptionsMenu : OptionInterface
{
    /// <summary>
    /// The player toggle is read directly in makeFriend. The rest are read in shouldBeFriends.
    /// </summary>
    public readonly Configurable<bool> player;
    public readonly Configurable<bool> centipede;
    public readonly Configurable<bool> cicada;
    public readonly Configurable<bool> dadlonglegs;
    public readonly Configurable<bool> deer;
    public readonly Configurable<bool> dropwig;
    public readonly Configurable<bool> eggbug;
    public readonly Configurable<bool> jetfish;
    public readonly Configurable<bool> lanternMouse;
    public readonly Configurable<bool> lizard;
    public readonly Configurable<bool> mirosbird;
    public readonly Configurable<bool> scav;
    public readonly Configurable<bool> wolfSpider;
    public readonly Configurable<bool> yeek;
    public readonly Configurable<bool> vulture;

    public OptionsMenu(PupMagnetMain plugin)
    {
        // The first argument is the key the setting is stored under and the second is its default:
        // only Player starts enabled.
        player = config.Bind("Player", true);
        scav = config.Bind("Scavenger", false);
        centipede = config.Bind("centipede", false);
        cicada = config.Bind("cicada", false);
        dadlonglegs = config.Bind("DaddyLongLegs", false);
        deer = config.Bind("deer", false);
        dropwig = config.Bind("dropwig", false);
        eggbug = config.Bind("eggbug", false);
        jetfish = config.Bind("jetfish", false);
        lanternMouse = config.Bind("lanternMouse", false);
        lizard = config.Bind("Lizard", false);
        mirosbird = config.Bind("mirosbird", false);
        wolfSpider = config.Bind("wolfSpider", false);
        yeek = config.Bind("yeek", false);
        vulture = config.Bind("vulture", false);
    }
    public override void Initialize()
    {
        OpTab Options = new(this, "Options");
        Tabs = new OpTab[]
        {
            Options
        };
        // The checkboxes sit in two columns: left at x 10, right at x 310, each label 40 units to
        // its right. Rows step down by 50 from y 500, so the left column ends at 200 after seven
        // entries and the right ends at 150 after eight. Each checkbox is tied to its
        // Configurable, so toggling it changes the Value the plugin reads.
        UIelement[] OptionsUI =
        {
            new OpLabel(10f, 550f, "Options", true),
            new OpLabel(50f, 500f, "Player"),
            new OpCheckBox(player, 10f, 500f),
            new OpLabel(50f, 450f, "Centipede"),
            new OpCheckBox(centipede, 10f, 450f),
            new OpLabel(50f, 400f, "Cicada"),
            new OpCheckBox(cicada, 10f, 400f),
            new OpLabel(50f, 350f, "Daddy Long Legs"),
            new OpCheckBox(dadlonglegs, 10f, 350f),
            new OpLabel(50f, 300f, "Rain Deer"),
            new OpCheckBox(deer, 10f, 300f),
            new OpLabel(50f, 250f, "Dropwig"),
            new OpCheckBox(dropwig, 10f, 250f),
            new OpLabel(50f, 200f, "Eggbug"),
            new OpCheckBox(eggbug, 10f, 200f),
            new OpLabel(350f, 500f, "Jetfish"),
            new OpCheckBox(jetfish, 310f, 500f),
            new OpLabel(350f, 450f, "Lantern Mouse"),
            new OpCheckBox(lanternMouse, 310f, 450f),
            new OpLabel(350f, 400f, "Lizard"),
            new OpCheckBox(lizard, 310f, 400f),
            new OpLabel(350f, 350f, "Miros Bird"),
            new OpCheckBox(mirosbird, 310f, 350f),
            new OpLabel(350f, 300f, "Scavenger"),
            new OpCheckBox(scav, 310f, 300f),
            new OpLabel(350f, 250f, "Wolf Spider"),
            new OpCheckBox(wolfSpider, 310f, 250f),
            new OpLabel(350f, 200f, "Yeek"),
            new OpCheckBox(yeek, 310f, 200f),
            new OpLabel(350f, 150f, "Vulture"),
            new OpCheckBox(vulture, 310f, 150f)
        };
        Options.AddItems(OptionsUI);
    }
}
