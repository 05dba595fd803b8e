/*
 * A Harmony postfix on Localization.SetupLanguage that loads key=value text files from the
 * plugin's Translations folder and adds each pair through Localization's private AddWord method by
 * reflection.
 */
using System.IO;
using System.Reflection;
using HarmonyLib;

namespace GrowTime
{
    // Injects this mod's translation files into the game's Localization.
    [HarmonyPatch(typeof(Localization), nameof(Localization.SetupLanguage))]
    internal static class Translations
    {
        private static readonly MethodInfo AddWord =
            AccessTools.Method(typeof(Localization), "AddWord");

        private static void Postfix(Localization __instance, string language) => Inject(__instance, language);

        // English first as the baseline, then the selected language on top.
        internal static void Inject(Localization localization, string language)
        {
            Load(localization, "English");
            if (language != "English") Load(localization, language);
        }

        private static void Load(Localization localization, string language)
        {
            string path = Path.Combine(Plugin.TranslationsDir, language + ".txt");
            // A missing file adds nothing and raises no error.
            if (!File.Exists(path)) return;

            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                // Lines with no '=' or starting with it, and lines whose first non-space character
                // is '#', are skipped; only the first '=' splits, so " a = b=c " gives key "a" and
                // value "b=c".
                if (split <= 0 || line.TrimStart().StartsWith("#")) continue;
                AddWord.Invoke(localization, new object[]
                {
                    line.Substring(0, split).Trim(),
                    line.Substring(split + 1).Trim(),
                });
            }
        }
    }
}
