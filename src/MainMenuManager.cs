/*
 * Asks once for ad-tracking consent, saves the answer in PlayerPrefs and, on launches after an
 * answer is stored, passes it to Heyzap and starts the ads. Yes and NO save the answer, while
 * Start reads it back and calls InitializeADS.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using UnityEngine.UI;
using Heyzap;

public class MainMenuManager : MonoBehaviour
{
    public GameObject startPanel;
    public GameObject SettingPanel;

    void Start()
    {
        // Stored codes: 0, which is also what GetInt returns when the key is missing, shows the
        // consent panel; 1 means consent given; 2 means refused. Any other value does nothing.
        if (PlayerPrefs.GetInt("GDPR_Selection") == 0)
        {
            startPanel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("GDPR_Selection") == 1)
        {
            HeyzapAds.SetGdprConsent(true);
            // Consent is set before InitializeADS starts the SDK.
            InitializeADS();
        }
        else if (PlayerPrefs.GetInt("GDPR_Selection") == 2)
        {
            HeyzapAds.SetGdprConsent(false);
            InitializeADS();
        }
    }

    void InitializeADS()
    {
        startPanel.SetActive(false);
        // Starts Heyzap, shows a top banner, fetches a rewarded ad and caches a Chartboost
        // interstitial.
        HeyzapAds.Start("HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZBannerShowOptions showOptions = new HZBannerShowOptions();
        showOptions.Position = HZBannerShowOptions.POSITION_TOP;
        HZBannerAd.ShowWithOptions(showOptions);
        HZIncentivizedAd.Fetch();
        CBExternal.cacheInterstitial(CBLocation.Default);
    }

    public void Yes()
    {
        startPanel.SetActive(false);
        HeyzapAds.SetGdprConsent(true);
        // Saves code 1 so that Start skips the panel and grants consent on later launches.
        PlayerPrefs.SetInt("GDPR_Selection", 1);
    }

    public void NO()
    {
        startPanel.SetActive(false);
        HeyzapAds.SetGdprConsent(false);
        // Saves code 2 so that later launches refuse consent without asking again.
        PlayerPrefs.SetInt("GDPR_Selection", 2);
    }

    public void Settings()
    {
        SettingPanel.SetActive(true);
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL("https://privacy-policy.example/policy");
    }
}
