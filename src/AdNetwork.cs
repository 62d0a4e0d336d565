/*
 * Stores ad-network IDs and store links as public static strings, and gives static wrappers that
 * pass banner show/hide and interstitial show calls on to the AdmobBanner and AdmobInterstitial
 * instance fields.
 */
using UnityEngine;

public class AdNetwork : MonoBehaviour
{

    static public string AD_MOB_ID = "ca-app-pub-0000000000000000/0000000000"; 

	static public string AD_MOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000001";

    static public string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";

	static public string PACKAGE_NAME = "com.example.snow.blow.truck.sim3d";


    static public string leadboltApiKey = "YOUR_LEADBOLT_API_KEY";



    static public string UnityAD_App_id = "YOUR_UNITY_ADS_APP_ID";


    static public string APP_STORE_URL = "https://play.google.com/store/apps/details?id=com.example.winter.bus.simulator";
    static public string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Example+Studio";


    static public void loadAdNetwork()
    {
    }

    /// <summary>
    /// Reads APP_STORE_URL when called, so any reassignment of that public field changes the link
    /// returned.
    /// </summary>
    static public string rateUsLink()
    {
        return APP_STORE_URL;
    }

    static public void showAdMob()
    {
        // Each wrapper throws NullReferenceException if its instance field is still null when
        // called.
        AdmobBanner.instance.show();
    }

    static public void hideAdmob()
    {
        AdmobBanner.instance.hide();
    }

    static public void showAdMobInterstitial()
    {
        AdmobInterstitial.instance.show();
    }
}
