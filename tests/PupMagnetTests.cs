/*
 * Tests the plug-in against the stubs: its options menu of fifteen boxes bound to settings, and
 * how a pup's liking for a spotted creature depends on those boxes. Load runs once per test run.
 * It adds a counting handler before the plug-in is enabled, so any handler the plug-in adds runs
 * ahead of the counter, and the counter only sees a spot if that handler calls orig. SpotTwice
 * checks that both spots got through and reads the spotter's relationship. xUnit makes a new
 * instance for each test and calls Dispose after it, so Dispose returns the shared static settings
 * to their defaults.
 */
using System;
using System.Linq;
using Menu.Remix.MixedUI;
using MoreSlugcats;
using Xunit;

namespace PupMagnet.Tests;

// The hooks are static events, as in the game, so the plug-in is loaded once for the whole run,
// after a handler that stands for the game's own handling of a spot. Each test ends with the boxes
// back at their defaults.
public class PupMagnetTests : IDisposable
{
    /// <summary>
    /// This goes up by exactly one per spot only while every hook in front of it passes the call
    /// on.
    /// </summary>
    private static int gameHandled;
    /// <summary>
    /// The static initializer runs Load once for all tests. The as cast gives null if the
    /// registered menu is not an OptionsMenu, and the first test checks for that.
    /// </summary>
    private static readonly OptionsMenu menu = Load();

    private static OptionsMenu Load()
    {
        On.ArtificialIntelligence.CreatureSpotted += (orig, self, firstSpot, other) => { gameHandled++; orig(self, firstSpot, other); };
        new PupMagnetMain().OnEnable();
        new RainWorld().OnModsInit();
        return MachineConnector.GetRegisteredOI(PupMagnetMain.PLUGIN_GUID) as OptionsMenu;
    }

    public void Dispose()
    {
        // Reference equality picks out the Player box, which is back to ticked while every other
        // box is unticked; that is the state the first test expects after loading.
        foreach (var (_, box, _) in Kinds())
            box.Value = box == menu.player;
    }

    // Each box's label, setting and a creature of its kind.
    private static (string label, Configurable<bool> box, Creature kind)[] Kinds() => new (string, Configurable<bool>, Creature)[]
    {
        ("Player", menu.player, new Player()), ("Centipede", menu.centipede, new Centipede()), ("Cicada", menu.cicada, new Cicada()),
        ("Daddy Long Legs", menu.dadlonglegs, new DaddyLongLegs()), ("Rain Deer", menu.deer, new Deer()),
        ("Dropwig", menu.dropwig, new DropBug()), ("Eggbug", menu.eggbug, new EggBug()), ("Jetfish", menu.jetfish, new JetFish()),
        ("Lantern Mouse", menu.lanternMouse, new LanternMouse()), ("Lizard", menu.lizard, new Lizard()),
        ("Miros Bird", menu.mirosbird, new MirosBird()), ("Scavenger", menu.scav, new Scavenger()),
        ("Wolf Spider", menu.wolfSpider, new BigSpider()), ("Yeek", menu.yeek, new Yeek()), ("Vulture", menu.vulture, new Vulture())
    };

    // The AI (a pup unless given) spots the creature twice; returns its like and temporary like of it.
    private static (float, float) SpotTwice(Creature seen, ArtificialIntelligence ai = null)
    {
        // A new spotter and a new AbstractCreature on each call keep relationships from earlier
        // calls out of the result.
        Creature self = new Player();
        ai ??= new SlugNPCAI();
        ai.creature = new AbstractCreature { realizedCreature = self };
        AbstractCreature other = new() { realizedCreature = seen };
        int before = gameHandled;
        ai.CreatureSpotted(true, new Tracker.CreatureRepresentation { representedCreature = other });
        // The second spot passes firstSpot false. The expected (2, 2) for a liked kind means each
        // spot adds 1 to both like and tempLike either way.
        ai.CreatureSpotted(false, new Tracker.CreatureRepresentation { representedCreature = other });
        Assert.Equal(before + 2, gameHandled);
        // The relationship is read from the spotter's own memory, keyed by the seen creature's ID.
        // If there is none, the result is (0, 0).
        self.State.socialMemory.relationShips.TryGetValue(other.ID, out SocialMemory.Relationship rel);
        return (rel?.like ?? 0, rel?.tempLike ?? 0);
    }

    [Fact]
    public void LoadingRegistersTheMenuWithPlayerAloneTicked()
    {
        Assert.NotNull(menu);
        Assert.All(Kinds(), kind => Assert.Equal(kind.box == menu.player, kind.box.Value));
    }

    [Fact]
    public void TheScreenHasOneTabOfFifteenLabelledBoxes()
    {
        menu.Initialize();
        OpTab tab = Assert.Single(menu.Tabs);
        Assert.Equal("Options", tab.name);
        Assert.Contains(tab.items, e => e is OpLabel { text: "Options", bigText: true });
        Assert.Equal(15, tab.items.OfType<OpCheckBox>().Count());
        foreach (var (text, box, _) in Kinds())
        {
            OpLabel label = tab.items.OfType<OpLabel>().Single(l => l.text == text);
            // Assert.Same checks that the box 40 left of the label holds this exact Configurable,
            // not just one with an equal value.
            Assert.Same(box, tab.items.OfType<OpCheckBox>().Single(b => b.x == label.x - 40 && b.y == label.y).cfg);
        }
    }

    [Fact]
    public void APupLikesAPlayerWithNoAIMoreEachSpot() => Assert.Equal((2f, 2f), SpotTwice(new Player()));

    [Fact]
    public void APlayerIsNotLikedWhenUntickedOrDrivenByAnAI()
    {
        // A Player that has an AI counts as another pup, so it gets nothing even though Player is
        // ticked by default.
        Assert.Equal((0f, 0f), SpotTwice(new Player { AI = new SlugNPCAI() }));
        menu.player.Value = false;
        Assert.Equal((0f, 0f), SpotTwice(new Player()));
    }

    [Fact]
    public void APupLikesExactlyTheTickedKind()
    {
        // Player is left out because its box stays ticked throughout. That shows it does not spill
        // over onto the other kinds: 14 kinds are each ticked alone and all 14 are spotted.
        var kinds = Kinds().Skip(1).ToArray();
        foreach (var (_, ticked, _) in kinds)
        {
            ticked.Value = true;
            foreach (var (_, box, seen) in kinds)
                Assert.Equal(box == ticked ? (2f, 2f) : (0f, 0f), SpotTwice(seen));
            // The box is unticked before the next one is ticked, so only one kind is on at a time.
            ticked.Value = false;
        }
    }

    [Fact]
    public void NothingChangesForACreatureNotRealizedOrAnAIThatIsNotAPup()
    {
        menu.lizard.Value = true;
        Assert.Equal((0f, 0f), SpotTwice(null));
        // A plain ArtificialIntelligence is not a SlugNPCAI, so even a ticked Lizard is left
        // alone. SpotTwice still requires that both spots reach the counting handler.
        Assert.Equal((0f, 0f), SpotTwice(new Lizard(), new ArtificialIntelligence()));
    }
}
