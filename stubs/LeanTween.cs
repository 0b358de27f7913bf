// Stand-in for the LeanTween tween asset: the alpha fade that src/ calls, stepped by the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LeanTween : MonoBehaviour
{
    static Dictionary<Image, (float from, float to, float start, float time)> fades;

    /// <summary>
    /// Returns nothing here, where LeanTween.alpha returns an LTDescr for chaining settings.
    /// </summary>
    public static void alpha(RectTransform rectTrans, float to, float time)
    {
        if (fades == null)
        {
            fades = new();
            new GameObject("~LeanTween").AddComponent<LeanTween>().gameObject.SetActive(true);
        }
        Image image = rectTrans.GetComponent<Image>();
        fades[image] = (image.alpha, to, Time.fixedTime, time);
    }

    void Update()
    {
        foreach (var (image, fade) in fades)
        {
            float done = Math.Min(1, (Time.fixedTime - fade.start) / fade.time);
            image.alpha = fade.from + (fade.to - fade.from) * done;
            if (done == 1)
                fades.Remove(image);
        }
    }
}
