/*
 * Swaps story mode's behavior setup for three free-play behaviors unless Vanilla is set, in which
 * case the original setup runs.
 */
using HarmonyLib;
using StoryMode;
using StoryMode.Behaviors.Quests.FirstPhase;
using TaleWorlds.CampaignSystem;
using TaleWorlds.MountAndBlade;

namespace FreePlay
{
    [HarmonyPatch(typeof(StoryModeSubModule), "AddBehaviors")]
    public class StoryModeSubModulePatch
    {
        public static bool Vanilla { get; set; }

        /// <summary>
        /// Harmony matches this argument by parameter name, and returning false skips the original
        /// AddBehaviors completely.
        /// </summary>
        private static bool Prefix(CampaignGameStarter campaignGameStarter)
        {
            if (Vanilla)
                return true;

            campaignGameStarter.AddBehavior(new FreePlayGameStartBehaviour());
            campaignGameStarter.AddBehavior(new RebuildPlayerClanQuestBehavior());
            campaignGameStarter.AddBehavior(new FreePlayCreateKingdomBehaviour());
            return false;
        }
    }
}
