/*
 * Drives a UI button and a coin label from the rewarded-video manager held by the Z.AdsManager
 * singleton. Start sets the button from the current loaded state, and OnEnable and OnDisable add
 * and remove the two event handlers in pairs. showVideo forwards a press to the manager, and each
 * completed video adds 5 coins to GameManager and shows the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardedVideoHelper :  MonoBehaviour {

    public Button m_VideoPlayButton;

	public GameObject VideoObjectToHide;
	public Text	_CointText;

    private void Start()
    {
        // Enabled when a video has loaded already, else when the manager raises RewardedVideoLoaded.
        m_VideoPlayButton.interactable = Singleton<Z.AdsManager>.Instance.RewardedAdsManager.IsRewardedVideoLoaded;
    }

    private void OnEnable()
    {
        Singleton<Z.AdsManager>.Instance.RewardedAdsManager.RewardedVideoLoaded += VideoLoaded;
        Singleton<Z.AdsManager>.Instance.RewardedAdsManager.RewardedVideoCompleted += RewardedVideoCompleted;
    }

    private void Awake()
    {
    }

    public void showVideo()
    {
        Debug.Log("Showing Rewarded Video");
        Singleton<Z.AdsManager>.Instance.RewardedAdsManager.ShowRewardedVideo();
    }
    
    private void OnDisable()
    {
        Singleton<Z.AdsManager>.Instance.RewardedAdsManager.RewardedVideoLoaded -= VideoLoaded;
        Singleton<Z.AdsManager>.Instance.RewardedAdsManager.RewardedVideoCompleted -= RewardedVideoCompleted;
    }

    void VideoLoaded()
    {
        m_VideoPlayButton.interactable = true;
    }

    void RewardedVideoCompleted()
    {
		//add 5 coins to pool
		int coins = Z.GameManager.Instance.Coins;
		
		// For example, 12 coins become 17, which is written back to GameManager and then shown on
		// the label.
		coins += 5;
		
		Z.GameManager.Instance.Coins = coins;
		
		_CointText.text = coins.ToString();
    }
}
