/*
 * A Harmony postfix on Character.GetHoverText that reads the animal's spawn time from its
 * networked ZDO, subtracts it from the current network time to get elapsed seconds, and appends a
 * localized remaining-time line, optionally with a percentage from TimeFormat.
 */
using System;
using HarmonyLib;
using UnityEngine;

namespace GrowTime
{
    [HarmonyPatch(typeof(Character), nameof(Character.GetHoverText))]
    internal static class HoverTextPatch
    {
        // Appends the remaining grow time to the hover text of a growing animal.
        private static void Postfix(Character __instance, ref string __result)
        {
            if (!Plugin.Enabled.Value || !ZNet.instance) return;

            var growup = __instance.GetComponent<Growup>();
            if (!growup || growup.m_growTime <= 0) return;

            var nview = __instance.GetComponent<ZNetView>();
            if (!nview || !nview.IsValid()) return;

            var zdo = nview.GetZDO();

            long spawnTime = zdo.GetLong(ZDOVars.s_spawnTime, 0L);
            if (spawnTime == 0) return;

            var now = ZNet.instance.GetTime();
            // Both values are in ticks; e.g. a difference of 3,000,000,000 ticks divided by
            // 10,000,000 ticks per second gives 300 seconds.
            double elapsed = (now.Ticks - spawnTime) / (double)TimeSpan.TicksPerSecond;

            double remaining = growup.m_growTime - elapsed;
            var localization = Localization.instance;
            // Once elapsed reaches m_growTime, the countdown is replaced by the localized
            // $growtime_soon text rather than a zero time.
            string timeText = remaining > 0 ? TimeFormat.Format(remaining) : localization.Localize("$growtime_soon");
            string line = localization.Localize("$growtime_grows_in") + ": " + timeText;
            if (Plugin.ShowPercentage.Value)
                line += " (" + TimeFormat.Percent(elapsed, growup.m_growTime) + "%)";

            // An empty base text gets the hover name first, so the grow line never stands alone.
            __result = string.IsNullOrEmpty(__result)
                ? __instance.GetHoverName() + "\n" + line
                : __result + "\n" + line;
        }
    }
}
