/*
 * Tests StartBetMode, the bet-mode screen. Each test seeds Money and Language, builds the script
 * with Program.Add and plays one frame, then types a bet into inputSystem and calls StartGame.
 * Program.Shown lists which of the script's GameObject fields are active. An accepted bet shows S2
 * with Kind1 and a refused bet shows S2 with Kind2. An accepted bet is stored in BetModeQ, while a
 * refused one leaves it at 0.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The bet mode.
/// </summary>
public class BetTests : EngineTest
{
    /// <summary>
    /// The prefs are set before the script is added, so the frame that runs its start code already
    /// sees the balance and the language.
    /// </summary>
    private static StartBetMode Bet(int money, string language = "ENGLISH")
    {
        PlayerPrefs.SetInt("Money", money);
        PlayerPrefs.SetString("Language", language);
        StartBetMode bet = Program.Add<StartBetMode>(new GameObject("BetMode"));
        Engine.Frame(0.1f);
        return bet;
    }

    /// <summary>
    /// StartGame reads inputSystem.text, so the text has to be set first.
    /// </summary>
    private static void Type(StartBetMode bet, string typed)
    {
        bet.inputSystem.text = typed;
        bet.StartGame();
    }

    [Fact]
    public void BetMode()
    {
        StartBetMode bet = Bet(500);
        Assert.Equal("500pts", bet.Money.text);
        Type(bet, "100");
        Assert.StartsWith("You can bet 100pts.", bet.Data.text);
        Assert.Equal("S2 Kind1", Program.Shown(bet));
        Assert.Equal(100, PlayerPrefs.GetInt("BetModeQ"));
        Assert.Equal(-900, PlayerPrefs.GetInt("BetNeedY"));

        // StartScene takes the 100 from the 500 and loads the bet level.
        bet.StartScene();
        Assert.Equal(400, PlayerPrefs.GetInt("Money"));
        Assert.Equal("InfiniteFallMode2", Application.loadedLevelName);
    }

    [Fact]
    public void Bet_SkipsOtherCharactersHoldsLongBetsAndNamesTheShortfall()
    {
        StartBetMode bet = Bet(5);
        Type(bet, "1a2");
        // The letter is skipped, so "1a2" reads as 12, and 12 - 5 leaves the 7pts shortfall.
        Assert.Equal("You can't afford this bet because you need 7pts more.\n", bet.Data.text);
        Assert.Equal("S2 Kind2", Program.Shown(bet));
        Assert.Equal(0, PlayerPrefs.GetInt("BetModeQ"));

        // This is above int.MaxValue (2147483647), and the test expects a refusal with nothing
        // stored rather than an error.
        Type(bet, "3000000000");
        Assert.StartsWith("You can't bet ", bet.Data.text);
        Assert.Equal("S2 Kind2", Program.Shown(bet));
        Assert.Equal(0, PlayerPrefs.GetInt("BetModeQ"));

        // Empty input counts as a bet of 0, which is accepted.
        Type(bet, "");
        Assert.StartsWith("You can bet 0pts.", bet.Data.text);
        Assert.Equal("S2 Kind1", Program.Shown(bet));
    }

    [Fact]
    public void Bet_CapsNonVipBetsAt10000()
    {
        StartBetMode bet = Bet(20000, "SPANISH");
        Type(bet, "15000");
        Assert.StartsWith("No puedes apostar 15000pts porqué no eres un usuario VIP", bet.Data.text);
        Assert.Equal("S2 Kind2", Program.Shown(bet));
        Assert.Equal(0, PlayerPrefs.GetInt("BetModeQ"));
        Assert.Equal(0, PlayerPrefs.GetInt("BetNeedY"));

        // With the VIP pref at 1, the same 15000 passes the 10000 cap.
        PlayerPrefs.SetInt("VIP", 1);
        Type(bet, "15000");
        Assert.StartsWith("Has apostado 15000pts.", bet.Data.text);
        Assert.Equal("S2 Kind1", Program.Shown(bet));
        Assert.Equal(15000, PlayerPrefs.GetInt("BetModeQ"));
    }
}
