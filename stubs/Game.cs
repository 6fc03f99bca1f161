// Stand-in for the game's own classes: only what the plug-in and its example use. The game's own
// handling of a spot and its own mod setup are left out; their hooks still run.
using System.Collections.Generic;

public class RainWorld
{
    public void OnModsInit() => On.RainWorld.Chain(self => { })(this);
}

public class ArtificialIntelligence
{
    public AbstractCreature creature;

    public void CreatureSpotted(bool firstSpot, Tracker.CreatureRepresentation otherCreature) =>
        On.ArtificialIntelligence.Chain((self, first, other) => { })(this, firstSpot, otherCreature);
}

public class Tracker
{
    public class CreatureRepresentation
    {
        public AbstractCreature representedCreature;
    }
}

public struct EntityID
{
    public int number;
}

public class AbstractCreature
{
    private static int made;
    public EntityID ID = new() { number = ++made };
    public Creature realizedCreature;
}

public class CreatureState
{
    public SocialMemory socialMemory = new();
}

public class SocialMemory
{
    public Dictionary<EntityID, Relationship> relationShips = new();

    public Relationship GetOrInitiateRelationship(EntityID subjectID) =>
        relationShips.TryGetValue(subjectID, out Relationship rel) ? rel : relationShips[subjectID] = new Relationship();

    public class Relationship
    {
        public float like, tempLike;
        public void InfluenceLike(float amount) => like += amount;
        public void InfluenceTempLike(float amount) => tempLike += amount;
    }
}

public class Creature
{
    public CreatureState State { get; } = new();
}

public class Player : Creature
{
    public MoreSlugcats.SlugNPCAI AI;
}

public class Centipede : Creature { }
public class Cicada : Creature { }
public class DaddyLongLegs : Creature { }
public class Deer : Creature { }
public class DropBug : Creature { }
public class EggBug : Creature { }
public class JetFish : Creature { }
public class LanternMouse : Creature { }
public class Lizard : Creature { }
public class MirosBird : Creature { }
public class Scavenger : Creature { }
public class BigSpider : Creature { }
public class Vulture : Creature { }

namespace MoreSlugcats
{
    public class SlugNPCAI : ArtificialIntelligence { }
    public class Yeek : Creature { }
}
