/*
 * Seeds default saved settings and progress on first start, plays interface sounds, and handles
 * main-menu buttons for showing panels, exiting and opening store pages. Start writes a default
 * for each missing PlayerPrefs key so that later reads find a value. Update polls a static flag
 * that other scripts can set to request the purchase sound. Both sounds share one AudioSource, so
 * starting one clip cuts off whichever is playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainUtill : MonoBehaviour {

    public AudioSource AS;
    /// <summary>
    /// Static so other scripts can raise it without a reference; Update clears it and plays the
    /// clip on the next frame.
    /// </summary>
    public static bool PlayBuySound = false;
    /// <summary>
    /// Index 0 is the button click and index 1 the purchase sound, so at least two clips must be
    /// assigned; the empty default throws on either play.
    /// </summary>
    public AudioClip[] ACC = new AudioClip[0];

    public GameObject BlackScreen;
    public GameObject Setting;
    public GameObject Exit;

    void Start () {

        // Each key is written only when absent, so values saved in earlier sessions survive a
        // restart.
        if (PlayerPrefs.HasKey("Control"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("Control", 0);
        }

        if (PlayerPrefs.HasKey("Sound"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
        }

        if (PlayerPrefs.HasKey("VS"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("VS", 0);
        }

        if (PlayerPrefs.HasKey("MS"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("MS", 0);
        }

        if (PlayerPrefs.HasKey("ML"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("ML", 0);
        }

        // Both branches write 1, so this key is set to 1 on every start whatever was stored.
        if (PlayerPrefs.HasKey("V1L"))
        {
            PlayerPrefs.SetInt("V1L", 1);
        }
        else
        {
            PlayerPrefs.SetInt("V1L", 1);
        }

        if (PlayerPrefs.HasKey("V2L"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("V2L", 0);
        }

        if (PlayerPrefs.HasKey("V3L"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("V3L", 0);
        }

        if (PlayerPrefs.HasKey("V4L"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("V4L", 0);
        }

        if (PlayerPrefs.HasKey("V5L"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("V5L", 0);
        }

        if (PlayerPrefs.HasKey("V6L"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("V6L", 0);
        }

        if (PlayerPrefs.HasKey("Mission"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("Mission", 0);
        }

        if (PlayerPrefs.HasKey("PlayerCoins"))
        {

        }
        else
        {
            PlayerPrefs.SetInt("PlayerCoins", 0);
        }

    }

  
    void Update () {

        if (PlayBuySound)
        {
            // Cleared first so each request plays the sound once rather than every frame.
            PlayBuySound = false;
            OnBuySound();

        }

    }

    public void DisableGameObject(GameObject Target)
    {
        Target.SetActive(false);
    }

    public void EnableGameObject(GameObject Target)
    {
        Target.SetActive(true);
    }


    public void OnClickExit()
    {
        // Only shows the confirmation panel; the game quits through OnClickYes.
        Exit.SetActive(true);

        ConsoliAds.Instance.ShowInterstitial(1);

    }

    public void OnClickSetting()
    {
        Setting.SetActive(true);
    }

    public void OnClickMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Synedex+Studio");
    }
    public void OnClickRatesUs()
    {
        Application.OpenURL("market://details?id=com.gamarzstudio.superheroflyingrobotrescuemission3d");
    }

    public void OnClickYes()
    {
        Application.Quit();
    }

    public void OnBtnClickSound()
    {
        AS.clip = ACC[0];
        AS.Play();
    }

    public void OnBuySound()
    {
        AS.clip = ACC[1];
        AS.Play();
    }
}
