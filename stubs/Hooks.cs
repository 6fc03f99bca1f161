// Stand-in for MonoMod's generated On. hooks: a handler added to an event wraps the game's method,
// the one added last running first, each with an orig that goes on to the next and last to the body.
namespace On
{
    public static class ArtificialIntelligence
    {
        public delegate void orig_CreatureSpotted(global::ArtificialIntelligence self, bool firstSpot, Tracker.CreatureRepresentation otherCreature);
        public delegate void hook_CreatureSpotted(orig_CreatureSpotted orig, global::ArtificialIntelligence self, bool firstSpot, Tracker.CreatureRepresentation otherCreature);
        public static event hook_CreatureSpotted CreatureSpotted;

        internal static orig_CreatureSpotted Chain(orig_CreatureSpotted body)
        {
            foreach (hook_CreatureSpotted hook in CreatureSpotted?.GetInvocationList() ?? new System.Delegate[0])
            {
                orig_CreatureSpotted next = body;
                body = (self, firstSpot, otherCreature) => hook(next, self, firstSpot, otherCreature);
            }
            return body;
        }
    }

    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
        public static event hook_OnModsInit OnModsInit;

        internal static orig_OnModsInit Chain(orig_OnModsInit body)
        {
            foreach (hook_OnModsInit hook in OnModsInit?.GetInvocationList() ?? new System.Delegate[0])
            {
                orig_OnModsInit next = body;
                body = self => hook(next, self);
            }
            return body;
        }
    }
}
