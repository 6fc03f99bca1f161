// Does the loader's and the game's part on the stand-in of stubs/: loads the plug-in, opens its
// settings screen, clicks the boxes named on the command line, then lets a pup spot one of each.
using Menu.Remix.MixedUI;
using MoreSlugcats;
using PupMagnet;

PupMagnetMain plugin = new();
plugin.OnEnable();
new RainWorld().OnModsInit();

// An ID that was never registered throws KeyNotFoundException from this registry instead of giving
// null.
OptionInterface menu = MachineConnector.GetRegisteredOI(PupMagnetMain.PLUGIN_GUID);
// Tabs stays null until Initialize sets it, and Print and the query below both read it, so this
// call must come first.
menu.Initialize();
Print();
// The query is lazy, so it is walked again for each name; that is fine because no items are added
// after Initialize.
IEnumerable<UIelement> elements = menu.Tabs.SelectMany(tab => tab.items);
foreach (string name in args)
{
    OpLabel label = elements.OfType<OpLabel>().FirstOrDefault(l => l.text == name);
    // A box is matched to its label by position: the same y and 40 to the left, so a label at
    // (100, 300) pairs with a box at (60, 300). An unknown name leaves label null, so box is null
    // too. Naming a box twice flips it back.
    OpCheckBox box = elements.OfType<OpCheckBox>().FirstOrDefault(b => label != null && b.y == label.y && b.x == label.x - 40);
    if (box == null)
        Console.WriteLine($"No box is labelled {name}");
    else
        box.cfg.Value = !box.cfg.Value;
}
Print();

// Relationships are read from pup.State below, so the AI's creature must lead back to this same
// Player.
Player pup = new() { AI = new SlugNPCAI() };
pup.AI.creature = new AbstractCreature { realizedCreature = pup };
// The two Players differ only in their AI, none against a pup's. The null entry is a creature that
// is not realized.
Creature[] spotted =
{
    new Player(), new Player { AI = new SlugNPCAI() }, new Centipede(), new Cicada(), new DaddyLongLegs(),
    new Deer(), new DropBug(), new EggBug(), new JetFish(), new LanternMouse(), new Lizard(), new MirosBird(),
    new Scavenger(), new BigSpider(), new Vulture(), new Yeek(), null
};
foreach (Creature creature in spotted)
{
    // Each spot gets a new AbstractCreature and therefore a fresh ID, so each printed line shows
    // only that spot's relationship.
    AbstractCreature other = new() { realizedCreature = creature };
    pup.AI.CreatureSpotted(true, new Tracker.CreatureRepresentation { representedCreature = other });
    // When nothing was recorded, rel is left null and is printed as 0.
    pup.State.socialMemory.relationShips.TryGetValue(other.ID, out SocialMemory.Relationship rel);
    string name = creature == null ? "Not realized" : creature is Player p ? (p.AI == null ? "Player with no AI" : "Another pup") : creature.GetType().Name;
    Console.WriteLine($"{name}: like {rel?.like ?? 0}, temporary like {rel?.tempLike ?? 0}");
}

void Print()
{
    foreach (OpTab tab in menu.Tabs)
    {
        Console.WriteLine($"Tab {tab.name}");
        foreach (UIelement e in tab.items)
            Console.WriteLine(e is OpCheckBox box ? $"  [{(box.cfg.Value ? "x" : " ")}] box at ({e.x}, {e.y})" : $"  {((OpLabel)e).text} at ({e.x}, {e.y})");
    }
}
