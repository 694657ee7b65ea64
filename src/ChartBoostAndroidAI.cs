/*
 * On start, keeps its object across scene loads, initializes the Android ChartBoost plugin, then
 * caches and shows an interstitial; Main can repeat that cache-and-show pair later through the
 * public method.
 */
using UnityEngine;

public class ChartBoostAndroidAI : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject.transform);
        ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
        ChartBoostAndroid.onStart();
        onShowAndroidChartBoost();
    }

    public void onShowAndroidChartBoost()
    {
        ChartBoostAndroid.cacheInterstitial(null);
        ChartBoostAndroid.showInterstitial(null);
    }
}
