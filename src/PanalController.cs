/*
 * Moves between menu panels with a fade through a black overlay. A button activates the target
 * panel and raises the overlay's alpha, then turns its own panel off a moment later. Enabling a
 * panel resets the time scale and fades the overlay back out.
 */
using UnityEngine;

public class PanalController : MonoBehaviour
{
    public GameObject Current;
    public GameObject Next;
    public GameObject Back;

    public GameObject BlackScreen;

    void OnEnable()
    {

        Time.timeScale = 1;
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 0, 0.25f);
        // Matches the 0.25 s fade, so the overlay is deactivated only once it is fully
        // transparent.
        Invoke("DisableBlackScreen", 0.25f);

    }

   
    void DisableBlackScreen()
    {
        BlackScreen.SetActive(false);
    }

    void Start()
    {
    }

    void Update()
    {

    }



    public void OnClickNext()
    {
        ConsoliAds.Instance.ShowInterstitial(0);

        BlackScreen.SetActive(true);
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 1, 0.25f);

        Next.SetActive(true);

        // Deferred by 0.1 s so the new panel is active before this one, which holds this script,
        // is turned off.
        Invoke("DisableCurrent", 0.1f);


    }

    public void DisableCurrent()
    {
        Current.SetActive(false);
    }

    public void OnClickBack()
    {
        BlackScreen.SetActive(true);
        LeanTween.alpha(BlackScreen.GetComponent<RectTransform>(), 1, 0.25f);
        Back.SetActive(true);
        Invoke("DisableCurrent", 0.1f);
    }

    public void OnClickExit()
    {

    }

    public void OnSetting()
    {

    }

    public void OnClickMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Dalbevan+Gaming+Master");
    }
    public void OnClickRatesUs()
    {
        Application.OpenURL("market://details?id=com.mixigamingstudio.citycoachbussimulatorusa");
    }
}
