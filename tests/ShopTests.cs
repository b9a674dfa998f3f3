/*
 * Tests that ItemBuySystem buys and equips skins and particles against a balance and item lists
 * stored in PlayerPrefs. Each test seeds the prefs, builds items, calls Buy and runs a frame
 * before checking labels and stored values.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The shop of skins and particle effects.
/// </summary>
public class ShopTests : EngineTest
{
    /// <summary>
    /// The item's GameObject is named after its id, and the Add callback sets the id, price and
    /// particle flag.
    /// </summary>
    private static ItemBuySystem Item(string id, int price, bool isParticle = false)
    {
        return Program.Add<ItemBuySystem>(new GameObject(id), item =>
        {
            item.ProductID = id;
            item.Price = price;
            item.isParticle = isParticle;
        });
    }

    [Fact]
    public void Shop()
    {
        PlayerPrefs.SetString("Language", "CATALAN");
        PlayerPrefs.SetInt("Money", 100);
        ItemBuySystem skin = Item("A1", 30);
        ItemBuySystem particle = Item("C1", 20, true);
        Engine.Frame(0.1f);
        Assert.Equal("Tens 100pts", skin.MoneyShow.text);
        Assert.Equal("30pts", skin.Show.text);

        // The first Buy on an unowned item is expected to pay for it and record it.
        skin.Buy();
        particle.Buy();
        Engine.Frame(0.1f);
        // 100 - 30 - 20 = 50.
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
        Assert.Equal("[A1]", PlayerPrefs.GetString("InventoryOBJ"));
        Assert.Equal("[C1]", PlayerPrefs.GetString("ParticleOBJ"));
        Assert.Equal("Comprat", skin.Show.text);

        skin.Buy();
        particle.Buy();
        Engine.Frame(0.1f);
        Assert.Equal("A1", PlayerPrefs.GetString("SkinEQ"));
        Assert.Equal("C1", PlayerPrefs.GetString("ParticleEQ"));
        Assert.Equal("Equipat", skin.Show.text);
        Assert.Equal("Equipat", particle.Show.text);
        // The second Buy equips the owned item, and the balance stays 50.
        Assert.Equal(50, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void Shop_RefusesAShortBalanceAndMatchesWholeIds()
    {
        PlayerPrefs.SetString("Language", "ENGLISH");
        PlayerPrefs.SetInt("Money", 10);
        // A10 and C10 begin with A1 and C1, but the test expects A1 and C1 to stay unowned.
        PlayerPrefs.SetString("InventoryOBJ", "[A10]");
        PlayerPrefs.SetString("ParticleOBJ", "[C10]");
        ItemBuySystem skin = Item("A1", 30);
        ItemBuySystem particle = Item("C1", 30, true);
        ItemBuySystem free = Item("DEAFULT", 0);
        skin.Buy();
        particle.Buy();
        Engine.Frame(0.1f);
        // The balance of 10 is below the price of 30, so neither purchase goes through.
        Assert.Equal(10, PlayerPrefs.GetInt("Money"));
        Assert.Equal("[A10]", PlayerPrefs.GetString("InventoryOBJ"));
        Assert.Equal("[C10]", PlayerPrefs.GetString("ParticleOBJ"));
        Assert.Equal("30pts", skin.Show.text);
        Assert.Equal("30pts", particle.Show.text);
        Assert.Equal("FREE", free.Show.text);
    }
}
