/*
 * Applies Harmony patches when the plugin loads and removes them when it is destroyed. The patch
 * appends a pregnancy or growth percentage to a character's hover text. Pregnancy is checked
 * first, so growth appears only for characters that are not currently pregnant.
 */
using System;
using System.Linq;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace PregnancyStatus
{
    [BepInPlugin("com.github.exampleuser.PregnancyStatus", "PregnancyStatus", "1.0.0.0")]
    public class PregnancyStatus : BaseUnityPlugin
    {
        /// <summary>
        /// The Harmony id is read from this class's own BepInPlugin attribute, so it always matches
        /// the plugin GUID.
        /// </summary>
        private static readonly Harmony harmony = new Harmony(typeof(PregnancyStatus).GetCustomAttributes(typeof(BepInPlugin), false).Cast<BepInPlugin>().First().GUID);
        private void Awake()
        {
            harmony.PatchAll();
        }
        private void OnDestroy()
        {
            harmony.UnpatchSelf();
        }
    }

    [HarmonyPatch(typeof(Character), "GetHoverText")]
    public static class PregnancyStatus_Patch
    {
        /// <summary>
        /// Because this postfix returns a string and takes __result, its return value replaces the
        /// hover text.
        /// </summary>
        public static string Postfix(string __result, Character __instance)
        {
            Procreation procreation = __instance.m_baseAI.GetComponent<Procreation>();
            if (procreation != null && procreation.IsPregnant())
            {
                // The "pregnant" value holds DateTime ticks for when pregnancy began; 0 means no
                // start time and shows as 0%.
                long pregnantTicks = procreation.m_nview.GetZDO().GetLong("pregnant", 0);
                int progress;
                if (pregnantTicks == 0)
                {
                    progress = 0;
                }
                else
                {
                    var pregnantTime = new DateTime(pregnantTicks);
                    var timePast = ZNet.instance.GetTime() - pregnantTime;
                    // Elapsed seconds over the pregnancy duration gives a percentage, e.g. 30 of
                    // 60 seconds yields 50.
                    progress = (int)(timePast.TotalSeconds / procreation.m_pregnancyDuration * 100.0);
                }
                __result += string.Format("\nPregnant {0}%", Math.Min(progress, 100));
            }
            else
            {
                Growup growup = __instance.GetComponent<Growup>();
                if (growup != null)
                {
                    // Time since spawn over grow time, e.g. 150 of 3000 seconds gives 5%, capped
                    // at 100.
                    __result += string.Format("\nGrowth: {0}%", Math.Min((int)(__instance.m_baseAI.GetTimeSinceSpawned().TotalSeconds / growup.m_growTime * 100.0), 100));
                }
            }
            return __result;
        }
    }
}
