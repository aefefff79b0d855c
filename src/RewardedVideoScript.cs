/*
 * Shows a rewarded video directly through the Unity Ads placement rewardedVideo. OnEnable enables
 * the button only when that placement is ready, shows an interstitial when it is not, and calls
 * ShowBanner(true) in both cases. ShowRewardedAd plays the video with HandleShowResult as its
 * callback. On a finished view, that callback sets time scale to 1, raises RewardedVideoCompleted
 * and calls ShowBanner(false).
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;

public class RewardedVideoScript : MonoBehaviour
{
    public GameObject videoButton; 
	public event Action RewardedVideoCompleted;
    public event Action UINeedsUpdate; 
    
    void OnEnable()
    {
        // The button is disabled first, so it stays off unless the placement reports ready.
        videoButton.GetComponent<Button> ().interactable = false;
        if (Advertisement.IsReady("rewardedVideo"))
        {
            videoButton.GetComponent<Button> ().interactable = true; 
        }
        else
        {
            Singleton<Z.AdsManager>.Instance.ShowInterstitial();
        }

        Singleton<Z.AdsManager>.Instance.ShowBanner(true);

    }

    public void ShowRewardedAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
		UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
    }
    
    private void HandleShowResult(ShowResult result)
    {
        switch(result)
        {
            case ShowResult.Finished:
			{
				Debug.Log ("The ad was successfully shown.");
				Time.timeScale = 1.0f ;
				
				if(RewardedVideoCompleted != null)
				{
				    RewardedVideoCompleted();
				}

                Singleton<Z.AdsManager>.Instance.ShowBanner(false);

				break;
			}
            case ShowResult.Skipped:
			{
				Debug.Log ("The ad was skipped before reaching the end.");
				break;
			}
            case ShowResult.Failed:
			{
				Debug.LogError ("The ad failed to be shown.");
				break;
			}
		}
    }
}
