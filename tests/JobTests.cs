using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : System.IDisposable
{
    readonly StringWriter said = new StringWriter();
    readonly List<GameObject> made = new List<GameObject>();

    public JobTests() => System.Console.SetOut(said);

    public void Dispose()
    {
        made.ForEach(UnityEngine.Object.Destroy);
        Time.timeScale = 1;
    }

    GameObject Make(string name)
    {
        var o = new GameObject(name);
        made.Add(o);
        return o;
    }

    MainUtill Menu()
    {
        GameObject o = Make("Menu");
        MainUtill menu = o.AddComponent<MainUtill>();
        menu.AS = o.AddComponent<AudioSource>();
        menu.ACC = new[] { new AudioClip { name = "click" }, new AudioClip { name = "buy" } };
        menu.Setting = Make("Setting");
        menu.Exit = Make("Exit");
        o.SetActive(true);
        return menu;
    }

    GameObject BlackScreen()
    {
        GameObject o = Make("BlackScreen");
        o.AddComponent<RectTransform>();
        o.AddComponent<Image>();
        o.SetActive(true);
        return o;
    }

    PanalController Panel(string name, GameObject blackScreen)
    {
        PanalController panel = Make(name).AddComponent<PanalController>();
        panel.Current = panel.gameObject;
        panel.BlackScreen = blackScreen;
        return panel;
    }

    [Fact]
    public void StartWritesDefaultsOnlyForAbsentKeysAndAlwaysUnlocksV1L()
    {
        PlayerPrefs.SetInt("PlayerCoins", 250);
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("V1L", 0);
        Menu();
        Time.Run(0.02f);
        Assert.Equal(250, PlayerPrefs.GetInt("PlayerCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("V1L"));
        foreach (string key in new[] { "Control", "VS", "MS", "ML", "V2L", "V3L", "V4L", "V5L", "V6L", "Mission" })
            Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
    }

    [Fact]
    public void ClickPlaysFirstClipAndBuyFlagPlaysSecondOnce()
    {
        MainUtill menu = Menu();
        menu.OnBtnClickSound();
        MainUtill.PlayBuySound = true;
        Time.Run(0.1f);
        Assert.Equal("Play click\nPlay buy\n", said.ToString());
        Assert.False(MainUtill.PlayBuySound);
    }

    [Fact]
    public void DialogsShowAndHideAndExitAsksForInterstitialOneBeforeQuit()
    {
        MainUtill menu = Menu();
        menu.OnClickSetting();
        menu.OnClickExit();
        Assert.True(menu.Setting.activeSelf && menu.Exit.activeSelf);
        menu.DisableGameObject(menu.Exit);
        Assert.False(menu.Exit.activeSelf);
        menu.EnableGameObject(menu.Exit);
        Assert.True(menu.Exit.activeSelf);
        menu.OnClickYes();
        Assert.Equal("Interstitial 1\nQuit\n", said.ToString());
    }

    [Fact]
    public void StoreLinksOpenTheirOwnUrls()
    {
        MainUtill menu = Menu();
        PanalController panel = Panel("Panel", null);
        menu.OnClickMoreGames();
        menu.OnClickRatesUs();
        panel.OnClickMoreGames();
        panel.OnClickRatesUs();
        Assert.Equal("Open https://play.google.com/store/apps/developer?id=Synedex+Studio\n"
            + "Open market://details?id=com.gamarzstudio.superheroflyingrobotrescuemission3d\n"
            + "Open https://play.google.com/store/apps/developer?id=Dalbevan+Gaming+Master\n"
            + "Open market://details?id=com.mixigamingstudio.citycoachbussimulatorusa\n", said.ToString());
    }

    [Fact]
    public void EnabledPanelRestoresTimeAndHidesFadedBlackScreenAfterAQuarter()
    {
        GameObject blackScreen = BlackScreen();
        Time.timeScale = 0;
        Panel("Panel", blackScreen).gameObject.SetActive(true);
        Assert.Equal(1, Time.timeScale);
        Time.Run(0.2f);
        Assert.True(blackScreen.activeSelf);
        Time.Run(0.1f);
        Assert.False(blackScreen.activeSelf);
        Assert.Equal(0, blackScreen.GetComponent<Image>().alpha);
    }

    [Fact]
    public void NextAsksForInterstitialZeroAndHidesCurrentAfterATenth()
    {
        GameObject blackScreen = BlackScreen();
        PanalController current = Panel("Panel1", blackScreen);
        current.Next = Panel("Panel2", blackScreen).gameObject;
        current.gameObject.SetActive(true);
        Time.Run(0.3f);
        current.OnClickNext();
        Assert.Equal("Interstitial 0\n", said.ToString());
        Assert.True(blackScreen.activeSelf && current.Next.activeSelf);
        Time.Run(0.08f);
        Assert.True(current.gameObject.activeSelf);
        Time.Run(0.04f);
        Assert.False(current.gameObject.activeSelf);
    }

    [Fact]
    public void ParticleDestroysItselfAfterItsLifespanOfRunningTime()
    {
        GameObject particle = Make("Particle");
        particle.AddComponent<killParticle>().lifespan = 0.5f;
        particle.SetActive(true);
        Time.Run(0.1f);
        Time.timeScale = 0;
        Time.Run(1);
        Time.timeScale = 1;
        Time.Run(0.3f);
        Assert.True(particle);
        Time.Run(0.2f);
        Assert.False(particle);
    }
}
