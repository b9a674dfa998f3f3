/*
 * Tests the menu scene's scripts through the PlayerPrefs keys they share. Each test adds scripts
 * to new GameObjects, lets Engine.Frame run their start code, then reads back the prefs and the
 * shown panels. When a test calls Engine.Reset midway, the second half starts over from empty
 * prefs and objects, so it checks a fresh start under other settings. Expected dates are built
 * from DateTime.Now in the same way the scripts' values are.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// First start, language, daily reward, VIP and offers, on the menu scene.
/// </summary>
public class MenuTests : EngineTest
{
    [Fact]
    public void FirstStart()
    {
        // On the first frame OnceData sets English and marks the game as started.
        Program.Add<OnceData>(new GameObject("Menu"));
        Engine.Frame(0.1f);
        Assert.Equal("ENGLISH", PlayerPrefs.GetString("Language"));
        Assert.Equal(1, PlayerPrefs.GetInt("AlreadyStarted"));

        // Reset clears the prefs, so Render has to set the same two values on its own.
        Engine.Reset();
        Program.Add<UserRegister>(new GameObject("DefaultLang")).Render();
        Assert.Equal("ENGLISH", PlayerPrefs.GetString("Language"));
        Assert.Equal(1, PlayerPrefs.GetInt("AlreadyStarted"));

        // A language the game does not know is turned back to English on the next frame.
        PlayerPrefs.SetString("Language", "FRENCH");
        Program.Add<LanguageDebugger>(new GameObject("Debugger"));
        Engine.Frame(0.1f);
        Assert.Equal("ENGLISH", PlayerPrefs.GetString("Language"));
    }

    [Fact]
    public void FirstStart_KeepsAChosenLanguage()
    {
        Program.Add<OnceData>(new GameObject("Menu"));
        Engine.Frame(0.1f);
        PlayerPrefs.SetString("Language", "CATALAN");
        // With AlreadyStarted kept, the second OnceData must not overwrite the chosen language.
        Program.Add<OnceData>(new GameObject("MenuAgain"));
        Program.Add<LanguageDebugger>(new GameObject("Debugger"));
        Engine.Frame(0.1f);
        Assert.Equal("CATALAN", PlayerPrefs.GetString("Language"));
    }

    [Fact]
    public void Language()
    {
        LanguageTranslator label = Program.Add<LanguageTranslator>(new GameObject("PlayLabel"), translator =>
        {
            translator.English = "Play";
            translator.Catalan = "Juga";
            translator.Spanish = "Juega";
        });
        // Each button sets the pref at once, and the label changes to that language after the next
        // frame.
        foreach ((string language, string shown) in new[] { ("CATALAN", "Juga"), ("SPANISH", "Juega"), ("ENGLISH", "Play") })
        {
            Program.Add<LanguageSystem>(new GameObject(language), button => button.Texted = language).SetLanguage();
            Engine.Frame(0.1f);
            Assert.Equal(language, PlayerPrefs.GetString("Language"));
            Assert.Equal(shown, label.Texted1.text);
        }
    }

    [Fact]
    public void DailyReward()
    {
        GameObject menu = new GameObject("Menu");
        Program.Add<VIPAllower>(menu);
        Program.Add<PeriodicRegard>(menu);
        // A player who is not VIP gets 50 Money and no revives, and today's date is stored in
        // brackets so the reward is not paid twice.
        Engine.Frame(0.1f);
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("ReviveOBJ"));
        Assert.Equal("[" + DateTime.Now.ToShortDateString() + "]", PlayerPrefs.GetString("RegardCollect"));

        Engine.Reset();
        menu = new GameObject("Menu");
        // After a reset a VIP start gets 200 Money and 2 revives instead.
        Program.Add<VIPAllower>(menu, allower => allower.VIP = true);
        Program.Add<PeriodicRegard>(menu);
        Engine.Frame(0.1f);
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(2, PlayerPrefs.GetInt("ReviveOBJ"));
    }

    [Fact]
    public void DailyReward_SecondStartSameDayAddsNothing()
    {
        Program.Add<PeriodicRegard>(new GameObject("Menu"));
        Engine.Frame(0.1f);
        // A second start on the same day finds the date already stored and adds nothing, so Money
        // stays at 50.
        Program.Add<PeriodicRegard>(new GameObject("MenuAgain"));
        Engine.Frame(0.1f);
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void Vip()
    {
        Program.Add<VIPAllower>(new GameObject("Allower"), allower => allower.VIP = true);
        VIPAdGenerator first = Program.Add<VIPAdGenerator>(new GameObject("Ad"));
        Engine.Frame(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("VIP"));
        Assert.True(first.AD.activeSelf);
        // The month is stored as two digits, so the VIP ad shows at most once a month.
        Assert.Equal(DateTime.Now.ToString("MM"), PlayerPrefs.GetString("ADVIPLast"));

        // An allower without VIP set clears the flag, and the next ad stays hidden.
        Program.Add<VIPAllower>(new GameObject("AllowerOff"));
        VIPAdGenerator again = Program.Add<VIPAdGenerator>(new GameObject("AdAgain"));
        Engine.Frame(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("VIP"));
        Assert.False(again.AD.activeSelf);
    }

    [Fact]
    public void Offers()
    {
        PlayerPrefs.SetString("Language", "ENGLISH");
        // The counter starts at 1740 of 1800, and the shown panel follows LastRandomOffer, here
        // o3.
        PlayerPrefs.SetInt("LastRandomOffer", 3);
        PlayerPrefs.SetInt("OfferPerMidHour", 1740);
        GameObject menu = new GameObject("Menu");
        Program.Add<TimeSkipper>(menu);
        OfferGPUandCPU offers = Program.Add<OfferGPUandCPU>(menu);
        Program.Play(2, 1f);
        Assert.Equal("Next offer in 1 minutes", offers.NextIn.text);
        Assert.Equal("o3", Program.Shown(offers));
        Program.Play(1, 1f);
        Assert.Equal("Next offer in 0 minutes", offers.NextIn.text);
        Assert.Equal(1742, PlayerPrefs.GetInt("OfferPerMidHour"));

        // Sixty more seconds pass 1800, so an offer other than 3 is drawn and the counter starts
        // again near 0.
        Program.Play(60, 1f);
        Assert.NotEqual(3, PlayerPrefs.GetInt("LastRandomOffer"));
        Assert.True(PlayerPrefs.GetInt("OfferPerMidHour") < 5);
    }

    [Fact]
    public void Offers_DrawADifferentOfferAt1800()
    {
        PlayerPrefs.SetInt("LastRandomOffer", 2);
        PlayerPrefs.SetInt("OfferPerMidHour", 1800);
        OfferGPUandCPU offers = Program.Add<OfferGPUandCPU>(new GameObject("Offers"));
        // o9 is switched on beforehand to show that the draw hides every panel except the drawn
        // one.
        offers.o9.SetActive(true);
        Engine.Frame(0.1f);
        int drawn = PlayerPrefs.GetInt("LastRandomOffer");
        // The draw gives 1 to 4, never the last offer, and resets the counter to 0.
        Assert.InRange(drawn, 1, 4);
        Assert.NotEqual(2, drawn);
        Assert.Equal("o" + drawn, Program.Shown(offers));
        Assert.Equal(0, PlayerPrefs.GetInt("OfferPerMidHour"));
    }
}
