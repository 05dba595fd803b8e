/*
 * Each test builds a boar with a Growup and a ZNetView whose ZDO spawn time is set back by the
 * given age, then reads the character's hover text. The plug-in is loaded once, in the static
 * constructor, after Localization exists and before ZNet is created. The tests check the English
 * line, the percentage and enable settings, a translation file layered over English, the case past
 * the grow time, and the TimeFormat rules. Each test that changes a setting or the language
 * restores it in finally, so the other tests see the defaults.
 */
using System;
using System.IO;
using GrowTime;
using UnityEngine;
using Xunit;

// One class: the tests share the plug-in's static settings and Harmony's process-wide patches.
public class GrowTimeTests
{
    private static readonly string AfterLoad;

    // Loaded as the host does, after the game set up its Localization.
    static GrowTimeTests()
    {
        // Reading the instance creates Localization and sets up English before the plug-in loads,
        // the same order the host uses.
        _ = Localization.instance;
        new GameObject().AddComponent<Plugin>();
        // This captures the word straight after load, with no later SetupLanguage call.
        AfterLoad = Localization.instance.Localize("$growtime_grows_in");
        // Hover reads ZNet.instance, so ZNet must exist before any test runs.
        new GameObject().AddComponent<ZNet>();
    }

    private static string Hover(float growTime, int age)
    {
        var animal = new GameObject();
        var character = animal.AddComponent<Character>();
        character.m_name = "Boar";
        animal.AddComponent<Growup>().m_growTime = growTime;
        animal.AddComponent<ZNetView>().GetZDO()
            .Set(ZDOVars.s_spawnTime, ZNet.instance.GetTime().Ticks - TimeSpan.FromSeconds(age).Ticks);
        return character.GetHoverText();
    }

    [Fact]
    public void YoungAnimalShowsGrowTime()
    {
        Assert.Equal("Grows in", AfterLoad);
        // 3000 − 100 leaves 2900 seconds, which is 48 × 60 + 20, shown as 48m 20s.
        Assert.Equal("Boar\nGrows in: 48m 20s", Hover(3000, 100));
    }

    [Fact]
    public void Settings()
    {
        try
        {
            Plugin.ShowPercentage.Value = true;
            // 100 of 3000 seconds is 3.33%, shown as 3%.
            Assert.Equal("Boar\nGrows in: 48m 20s (3%)", Hover(3000, 100));
            Plugin.Enabled.Value = false;
            Assert.Equal("", Hover(3000, 100));
        }
        finally
        {
            Plugin.ShowPercentage.Value = false;
            Plugin.Enabled.Value = true;
        }
    }

    [Fact]
    public void SelectedLanguageOnTopOfEnglish()
    {
        // The commented line and the line without '=' must be skipped, so only growtime_grows_in
        // is translated and growtime_soon falls back to English.
        File.WriteAllLines(Path.Combine(Plugin.TranslationsDir, "Testish.txt"),
            new[] { "# growtime_soon = bald", "no key here", "growtime_grows_in = Waechst in" });
        try
        {
            Localization.instance.SetupLanguage("Testish");
            Assert.Equal("Boar\nWaechst in: 48m 20s", Hover(3000, 100));
            Assert.Equal("soon", Localization.instance.Localize("$growtime_soon"));
        }
        finally
        {
            // A language with no file returns to the English words, as the assert after finally
            // checks.
            Localization.instance.SetupLanguage("Missing");
        }
        Assert.Equal("Boar\nGrows in: 48m 20s", Hover(3000, 100));
    }

    [Fact]
    public void HoverPastGrowTimeSaysSoon() => Assert.Equal("Boar\nGrows in: soon", Hover(60, 120));

    [Fact]
    public void TimeFormatRules()
    {
        // A part second rounds up to 01s, a negative time clamps to zero, and from 3600 seconds on
        // the format switches to hours and minutes.
        Assert.Equal("0m 01s", TimeFormat.Format(0.2));
        Assert.Equal("0m 00s", TimeFormat.Format(-5));
        Assert.Equal("59m 59s", TimeFormat.Format(3599));
        Assert.Equal("1h 00m", TimeFormat.Format(3600));
        // 5.99 of 10 is 59.9%, which is cut down to 59, and results are held between 0 and 100.
        Assert.Equal(59, TimeFormat.Percent(5.99, 10));
        Assert.Equal(0, TimeFormat.Percent(-1, 10));
        Assert.Equal(100, TimeFormat.Percent(20, 10));
    }
}
