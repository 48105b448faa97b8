/*
 * Each test builds a fresh Session with its own temporary save folder and seeds the save with Save
 * before Launch or Start, since the player reads it at launch. It then drives the game with typed
 * commands and checks the printed Text values through Session.Shown, or checks labels, live
 * objects or the prefs file. A Session made without arguments points the connection check at a
 * closed port.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on, grouped.</summary>
public class RuleTests
{
    [Fact]
    public void ShortagesAndLimitsRefuseWithoutSpending()
    {
        Session s = new Session();
        s.Save(("rpoint", "5"), ("ESA_LV_LIST", "1,350,1,1"));
        s.Start();
        Assert.Equal("雨のかけらが不足しています。", Session.Shown(s.Do("tap ESA_ITEM1/BuyBTN"), "txt"));
        Assert.Equal("雨のかけらが不足しています。", Session.Shown(s.Do("tap ESA_ITEM1/LvupBTN"), "txt"));
        Assert.Equal("これ以上Lvを上げることはできません。", Session.Shown(s.Do("tap ESA_ITEM2/LvupBTN"), "txt"));
        // The refused taps leave the points label at its seeded 5.
        Assert.Equal("5", s.Label("rpoint"));
        // The saved lists still hold their starting values, so neither a refusal nor the level cap
        // spent anything.
        Assert.Equal("3,3,3,3,0,0,0", s.Saved()["EsaList_GL"]);
        Assert.Equal("1,350,1,1", s.Saved()["ESA_LV_LIST"]);
    }

    [Fact]
    public void AFailedConnectionCheckBuysTradesAndOpensNothing()
    {
        // This is an offline Session, so every connection check goes to a closed port and fails.
        Session s = new Session();
        AppC.ItemStore.SetItemCount("TD_GR", 100);
        s.Save(("rPpoint", "30"));
        s.Start();
        foreach (string button in new[] { "ESA_ITEM4/BuyBTN", "TradeBTN", "Trade2BTN", "CristalBuyBtn" })
        {
            // Do returns everything printed during its commands, so the wait lets the failure
            // message land in the text that Shown reads.
            Assert.Equal("通信に失敗しました。", Session.Shown(s.Do("tap " + button, "wait 0.2"), "txt"));
        }
        Assert.Contains("AFTER_SHOP_WINDOW: inactive", s.Do("show AFTER_SHOP_WINDOW"));
        Assert.Equal(100, AppC.ItemStore.GetItemCount("TD_GR"));
        Assert.Equal("3,3,3,3,0,0,0", s.Saved()["EsaList_GL"]);
        Assert.Equal("30", s.Saved()["rPpoint"]);
    }

    [Fact]
    public void TheCodeIsPaidOnlyOnce()
    {
        Session s = new Session();
        s.Save(("ALREADY_FLG_GL", "1"), ("CF", "1"));
        s.Start();
        // The code icon stays hidden once the code was used; its handler is reached directly.
        Assert.Contains("CodeIcon is scaled to zero", s.Do("tap CodeIcon"));
        s.Object("CodeIcon").GetComponent<YoyakuScript>().YW_Open();
        s.Do("type CodeWindow/CodeInput/Text " + SD.CODES);
        Assert.Equal("既に取得済みです。", Session.Shown(s.Do("tap CodeWindow/SubmitBTN"), "txt"));
        Assert.Equal("0,0,0,0,0,0,0", s.Saved()["EsaList_GL"]);
    }

    [Fact]
    public void IdleBonusNeedsAHundredSecondsAndStopsAt700()
    {
        Session s = new Session();
        // Ninety-nine seconds is one short of the hundred needed, so no bonus text appears and the
        // points stay at 50.
        s.Save(("ALREADY_FLG_GL", "1"), ("tkey", DateTime.Now.AddSeconds(-99).ToBinary().ToString()));
        s.Launch();
        s.Do("wait 1");
        Assert.Equal("", s.Label("hBonus"));
        Assert.Equal("50", s.Label("rpoint"));

        // A new Session brings a fresh save folder and fresh statics, so the first case leaves
        // nothing behind.
        s = new Session();
        s.Save(("ALREADY_FLG_GL", "1"), ("tkey", DateTime.Now.AddHours(-10).ToBinary().ToString()));
        Assert.Equal("放置ボーナスで雨のかけらを700個入手しました", Session.Shown(s.Launch(), "hBonus"));
    }

    [Fact]
    public void SpawnTimeNeverFallsBelowTwoSeconds()
    {
        Session s = new Session();
        s.Save(("ESA_LV_LIST", "1,1,180,1"));
        Assert.Equal("2秒で出現", Session.Shown(s.Launch(), "ESA_ITEM3/Detail"));
        s.Do("tap StartButton", "wait 5", "tap GAMESTART/CloseBTN");
        s.Place(3, 2);
        s.Do("wait 1.9");
        // The creature is still absent at 1.9 seconds after placement and present by 2.1 seconds.
        Assert.Null(s.Creature(1));
        s.Do("wait 0.2");
        Assert.NotNull(s.Creature(1));
    }

    [Fact]
    public void CatchPayIsDoubledByTheOneTimeBaitAndRaisedByTheAreaLevel()
    {
        Session s = new Session();
        s.Save(("EsaList_GL", "0,0,0,3,1,0,0"), ("AREA_LV_LIST", "3,0,0,0"));
        s.Start();
        s.Place(4, 3);
        s.Do("wait 4");
        GameObject c = s.Creature(1);
        // For example, a value of 10 of kind 0 with doubler 2 and area level 3 gives floor(10 × 1
        // × 2 × 1.15) = 23.
        int pay = Session.Pay(c, 2, 3);
        Assert.Equal("+" + pay, Session.Shown(s.Catch(c), "RPOINT_POPMES(Clone)/txt"));
    }

    [Fact]
    public void TimeOfDaySetsTheTintTheNameAndTheMusic()
    {
        Session s = new Session();
        s.Save(("ALREADY_FLG_GL", "1"));
        string shown = s.Launch();
        int h = DateTime.Now.Hour;
        // Hours 19–23 and 0–3 give band 3, 4–9 give 0, 10–15 give 1 and 16–18 give 2, so hour 17
        // picks index 2 in each array.
        int band = h >= 19 || h <= 3 ? 3 : h <= 9 ? 0 : h <= 15 ? 1 : 2;
        Assert.Equal(new[] { "時間帯：朝", "時間帯：昼", "時間帯：夕方", "時間帯：夜" }[band], Session.Shown(shown, "WeatherName"));
        Assert.True(s.Object(new[] { "AsaAudio", "HiruAudio", "YuuAudio", "main2" }[band]).GetComponent<AudioSource>().isPlaying);
        Color tint = SD.ColorGet(new[] { "#AADBFFFF", "#FFFFFFFF", "#FFE9B0FF", "#5D8EB7FF" }[band]);
        Assert.Equal(tint, s.Object("Field2sprite").GetComponent<SpriteRenderer>().color);
    }
}
