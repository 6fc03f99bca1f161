/*
 * A BepInEx plugin that makes slugpup AIs like the player and any creature kinds enabled in
 * OptionsMenu. OnEnable hooks ArtificialIntelligence.CreatureSpotted and RainWorld.OnModsInit; the
 * latter registers the options object built in the constructor. On each spot, makeFriend checks
 * the spotter and the toggles, adjusts the relationship, then always calls the game's handler.
 */
using System;
using BepInEx;
using MoreSlugcats;
using UnityEngine;
using static On.ArtificialIntelligence;

namespace PupMagnet;

[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
public class PupMagnetMain : BaseUnityPlugin
{
    public const string PLUGIN_GUID = "TM.PupMagnet";
    public const string PLUGIN_NAME = "Pup Magnet";
    public const string PLUGIN_VERSION = "1.0";

    /// <summary>
    /// It is created in the constructor, so it exists before either hook can fire. Both the
    /// registration and the friendship checks share it.
    /// </summary>
    private OptionsMenu options;


    public PupMagnetMain()
    {
        options = new OptionsMenu(this);
    }

    public void OnEnable()
    {
        CreatureSpotted += makeFriend;
        On.RainWorld.OnModsInit += Hook_OnModsInit;
    }

    public void Hook_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        // Calling orig first lets the game finish its own mod initialisation before the options
        // interface is registered.
        orig(self);
        try
        {
            MachineConnector.SetRegisteredOI(PLUGIN_GUID, options);
        }
        catch (Exception e)
        {
            // A registration failure is only logged, so the rest of startup continues without the
            // menu.
            Logger.LogDebug("PupMagnet Options Error: " + e);
        }
    }
    private void makeFriend(orig_CreatureSpotted orig, ArtificialIntelligence self, bool firstSpot, Tracker.CreatureRepresentation otherCreature)
    {
        // Only slugpup AIs change relationships. Every other AI goes straight to orig.
        if (self is SlugNPCAI)
        {
            // With the Player toggle on, a spotted Player never reaches shouldBeFriends. With it
            // off, a Player falls through to shouldBeFriends, which has no Player case and returns
            // false.
            if (options.player.Value && otherCreature.representedCreature.realizedCreature is Player)
            {
                Player player = (Player)otherCreature.representedCreature.realizedCreature;
                if (player.AI == null)
                {
                    // The relationship is keyed by the spotted creature's ID and created if
                    // absent. Like and temporary like are each influenced by 1 on every spot.
                    SocialMemory.Relationship rel = self.creature.realizedCreature.State.socialMemory.GetOrInitiateRelationship(otherCreature.representedCreature.ID);
                    rel.InfluenceLike(1);
                    rel.InfluenceTempLike(1);
                }
            }
            else if (shouldBeFriends(otherCreature))
            {
                SocialMemory.Relationship rel = self.creature.realizedCreature.State.socialMemory.GetOrInitiateRelationship(otherCreature.representedCreature.ID);
                rel.InfluenceLike(1);
                rel.InfluenceTempLike(1);
            }
        }
        orig(self, firstSpot, otherCreature);
    }
    private bool shouldBeFriends(Tracker.CreatureRepresentation otherCreature)
    {
        // The first matching type wins. If realizedCreature is null, no is test matches and the
        // result is false.
        if (otherCreature.representedCreature.realizedCreature is Centipede)
        {
            return options.centipede.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Cicada)
        {
            return options.cicada.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is DaddyLongLegs)
        {
            return options.dadlonglegs.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Deer)
        {
            return options.deer.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is DropBug)
        {
            return options.dropwig.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is EggBug)
        {
            return options.eggbug.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is JetFish)
        {
            return options.jetfish.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is LanternMouse)
        {
            return options.lanternMouse.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Lizard)
        {
            return options.lizard.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is MirosBird)
        {
            return options.mirosbird.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Scavenger)
        {
            return options.scav.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is BigSpider)
        {
            return options.wolfSpider.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Vulture)
        {
            return options.vulture.Value;
        }
        else if (otherCreature.representedCreature.realizedCreature is Yeek)
        {
            return options.yeek.Value;
        }

        return (false);
    }
}
