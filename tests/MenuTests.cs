/*
 * xUnit tests that build a fresh scene per test and capture console output. They advance simulated
 * time with Time.Run in 0.02-second frames, then check printed lines, active flags and the black
 * screen's alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    readonly System.IO.StringWriter said = new();
    readonly System.Collections.Generic.Dictionary<string, GameObject> scene = Program.Scene();

    public MenuTests() => System.Console.SetOut(said);

    MainUtill Menu => scene["Menu"].GetComponent<MainUtill>();

    PanalController Panel1 => scene["Panel1"].GetComponent<PanalController>();

    [Fact]
    public void StartKeepsSavedValuesAndUnlocksV1L()
    {
        PlayerPrefs.SetInt("PlayerCoins", 250);
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("V1L", 0);
        // One frame runs Start; the expected line keeps the preset values, raises V1L to 1 and
        // adds every other key as 0.
        Time.Run(0.02f);
        Assert.Equal("Control=0 Sound=1 VS=0 MS=0 ML=0 V1L=1 V2L=0 V3L=0 V4L=0 V5L=0 V6L=0 Mission=0 PlayerCoins=250", Program.Saved());
    }

    [Fact]
    public void ClickAndBuySounds()
    {
        Menu.OnBtnClickSound();
        MainUtill.PlayBuySound = true;
        Time.Run(0.1f);
        Assert.Equal("Play click\nPlay buy\n", said.ToString());
    }

    [Fact]
    public void DialogsAndQuit()
    {
        Menu.OnClickSetting();
        Menu.OnClickExit();
        Menu.DisableGameObject(Menu.Setting);
        Assert.True(!Menu.Setting.activeSelf && Menu.Exit.activeSelf);
        Menu.EnableGameObject(Menu.Setting);
        Assert.True(Menu.Setting.activeSelf);
        // Yes is expected to ask for interstitial 1 before quitting.
        Menu.OnClickYes();
        Assert.Equal("Interstitial 1\nQuit\n", said.ToString());
    }

    [Fact]
    public void StoreLinks()
    {
        Menu.OnClickMoreGames();
        Menu.OnClickRatesUs();
        Panel1.OnClickMoreGames();
        Panel1.OnClickRatesUs();
        Assert.Matches("^Open https.*Synedex.*\nOpen market.*superhero.*\nOpen https.*Dalbevan.*\nOpen market.*citycoach.*\n$", said.ToString());
    }

    /// <summary>
    /// From startup, 10 frames leave the black screen up, and 3 more must end its fade at 0. The
    /// button is pressed with time frozen and must restore timeScale. Panel1 stays for 4 frames but
    /// is gone 2 frames later.
    /// </summary>
    void Panel1TurnsTo(string shown, System.Action press)
    {
        Time.Run(0.2f);
        Assert.True(scene["BlackScreen"].activeSelf);
        Time.Run(0.06f);
        Assert.False(scene["BlackScreen"].activeSelf);
        Assert.Equal(0, scene["BlackScreen"].GetComponent<Image>().alpha);
        Time.timeScale = 0;
        press();
        Assert.True(Time.timeScale == 1 && scene["BlackScreen"].activeSelf && scene[shown].activeSelf);
        Time.Run(0.08f);
        Assert.True(scene["Panel1"].activeSelf);
        Time.Run(0.04f);
        Assert.False(scene["Panel1"].activeSelf);
    }

    [Fact]
    public void NextAsksForInterstitialZero()
    {
        Panel1TurnsTo("Panel2", Panel1.OnClickNext);
        Assert.Equal("Interstitial 0\n", said.ToString());
    }

    [Fact]
    public void BackShowsBackPanel() => Panel1TurnsTo("Panel3", Panel1.OnClickBack);

    [Fact]
    public void ParticleDiesAfterRunningLifespan()
    {
        // Only scaled time counts: 0.1 s, then 50 frozen frames, then 0.8 s give 0.9 s, so the
        // particle lives; 0.2 s more reach 1.1 s, past its lifespan of 1.
        Time.Run(0.1f);
        Time.timeScale = 0;
        Time.Run(1);
        Time.timeScale = 1;
        Time.Run(0.8f);
        Assert.True(scene["Particle"]);
        Time.Run(0.2f);
        Assert.False(scene["Particle"]);
    }
}
