// Stand-in for the ConsoliAds ad SDK: shows no ad, only says which interstitial was asked for.
public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();

    public void ShowInterstitial(int sceneIndex) => System.Console.WriteLine("Interstitial " + sceneIndex);
}
