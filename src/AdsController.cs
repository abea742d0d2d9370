/*
 * Keeps one persistent object that other scripts reach through the static _AdsController field to
 * show the ads SDK's interstitials and rewarded video, each method passing a fixed placement
 * index. Rewarded-video completion is recorded in videoResult, which buttonEnable.CheckReward
 * reads and clears.
 */
using UnityEngine;

public class AdsController : MonoBehaviour
{

    public static AdsController _AdsController;
    
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
    void Start()
    {
        // Set in Start, so callers must not use _AdsController before this object's Start has run.
        _AdsController = this;
        ConsoliAds.Instance.onRewardedVideoCompleted += () => videoResult = "Shown";
    }

    
    public static string videoResult = string.Empty;

   public void MAIN_MENU()
    {
        ConsoliAds.Instance.ShowInterstitial(0);   
    }

    public void LOADING_1()
    {
        ConsoliAds.Instance.ShowInterstitial(1);   
    }

    public void LOADING_2()
    {
        ConsoliAds.Instance.ShowInterstitial(2);
    }
    public void ON_PAUSE()
    {
        ConsoliAds.Instance.ShowInterstitial(3);
    }
    public void ON_SUCCESS()
    {
        ConsoliAds.Instance.ShowInterstitial(4);
    }
    public void ON_FAIL()
    {
        ConsoliAds.Instance.ShowInterstitial(5);
    }
    public void REWARDED_VIDEO()
    {
        ConsoliAds.Instance.ShowRewardedVideo(6);
    }

    public void ON_EXIT()
    {
        ConsoliAds.Instance.ShowInterstitial(7);
    }

}
