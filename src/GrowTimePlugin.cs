using System.IO;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;

namespace GrowTime
{
    // Adds a "Grows in: 12m 34s" line to the hover text of every young animal, so
    // you can see how long until it grows up without guessing from its size.
    [BepInPlugin(Guid, Name, PluginInfo.Version)]
    public class Plugin : BaseUnityPlugin
    {
        public const string Guid = "alvora.growtime";
        public const string Name = "GrowTime";

        internal static ConfigEntry<bool> Enabled;
        internal static ConfigEntry<bool> ShowPercentage;
        internal static string TranslationsDir;

        private void Awake()
        {
            Enabled = Config.Bind(
                "General", "Enabled", true,
                "Show the remaining grow time when hovering over a young animal.");
            ShowPercentage = Config.Bind(
                "General", "ShowPercentage", false,
                "Also show the growth progress in percent, e.g. \"Grows in: 12m 34s (58%)\".");

            // Translation files are looked up in a Translations folder beside the plugin's own
            // file.
            TranslationsDir = Path.Combine(Path.GetDirectoryName(Info.Location), "Translations");

            // Patching happens before the check below, so a later SetupLanguage call gets its
            // translations from the patch instead.
            new Harmony(Guid).PatchAll();

            // If the localization is already set up, inject the translations for
            // the currently selected language right away.
            if (AccessTools.Field(typeof(Localization), "m_instance").GetValue(null) != null)
            {
                Translations.Inject(Localization.instance, Localization.instance.GetSelectedLanguage());
            }
        }
    }

    internal static class PluginInfo
    {
        internal const string Version = "1.0.0";
    }
}
