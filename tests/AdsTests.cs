/*
 * Drives the game's ads layer through the Session harness. Most tests boot the game or load scene
 * 0, call AdsManager, the AdMob components or Run commands (clicks, dialogs, frame steps), and
 * check the lines each network logs, their ready flags, coins and buttons. A bare Logged() call
 * comes before the step under test so that the next Logged() is read for that step alone.
 * BootWithoutUnityAds empties the Android Unity Ads id around Boot to reach the fallback paths,
 * and tests that change ZSettings.Instance restore its defaults in a finally block.
 */
using System;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Z;

namespace Tests
{
    /// <summary>The ads layer: start-up, interstitials, banners, screen ads, rewarded video, AdMob components, settings.</summary>
    public class AdsTests : Session
    {
        // Boots with Unity Ads unconfigured, so that it has nothing to show.
        void BootWithoutUnityAds()
        {
            ZSettings.Instance.SetUnityAppId_Android("");
            // The id is emptied only for the boot, and the finally restores the defaults even if
            // Boot throws, so later code reading ZSettings.Instance gets the configured ids again.
            try
            {
                Boot();
            }
            finally
            {
                ZSettings.Instance.SetDefaults();
            }
        }

        [Fact]
        public void AdsStartWithABannerRewardedAdsAndChartboost()
        {
            // At start-up AdMob has no banner ready, so the AppLovin banner is shown instead,
            // while Unity Ads, the Chartboost and AppLovin interstitials and the rewarded video
            // all report ready.
            Boot();
            string started = Logged();
            Assert.Contains("Admob banner not avaible, showing applovin banner", started);
            Assert.Contains("[AppLovin] banner shown", started);
            Assert.True(Advertisement.isInitialized);
            Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
            Assert.True(AppLovin.IsPreloadedInterstitialVideo());
            Assert.True(AdsManager.Instance.RewardedAdsManager.IsRewardedVideoLoaded);

            AdsManager.Instance.ShowBanner(true);
            Assert.Contains("[AdMob] banner (TopLeft) shown", Logged());
        }

        [Fact]
        public void DisabledAdsStayOffAfterARestart()
        {
            Boot();
            AdsManager.Instance.ShowBanner(true);
            AdsManager.Instance.ShowNativeSmall(true);
            AdsManager.Instance.EnableAds = false;
            Logged();
            // What is on screen can still be hidden.
            AdsManager.Instance.ShowBanner(false);
            AdsManager.Instance.ShowNativeSmall(false);
            string hidden = Logged();
            Assert.Contains("[AdMob] banner (TopLeft) hidden", hidden);
            Assert.Contains("[AdMob] native ad (TopRight) hidden", hidden);
            Restart();
            Logged();

            Assert.False(AdsManager.Instance.EnableAds);
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.ShowBanner(true);
            AdsManager.Instance.ShowNativeSmall(true);
            AdsManager.Instance.ShowAdmobInterstitial();
            // The leading space matches the end of each "... shown" line these tests look for, so
            // one check covers all four calls.
            Assert.DoesNotContain(" shown", Logged());
        }

        [Fact]
        public void ShowInterstitialAlternatesItsTwoChains()
        {
            Boot();
            Logged();
            // ShowInterstitial keeps state between calls: with every network ready, each call
            // switches between a chain that yields a Unity Ads video and one that yields an AdMob
            // interstitial.
            AdsManager.Instance.ShowInterstitial();
            Assert.Contains("[UnityAds] video shown", Logged());
            AdsManager.Instance.ShowInterstitial();
            Assert.Contains("[AdMob] interstitial shown", Logged());
            AdsManager.Instance.ShowInterstitial();
            Assert.Contains("[UnityAds] video shown", Logged());
        }

        [Fact]
        public void TheChainsFallBackInTheirOrder()
        {
            // Without Unity Ads the first chain starts at AdMob, and each show uses up that
            // network's loaded interstitial, so within one frame the three calls walk down AdMob,
            // Chartboost and AppLovin.
            BootWithoutUnityAds();
            Logged();
            string[] expected = { "[AdMob] interstitial shown", "[Chartboost] interstitial shown", "[AppLovin] interstitial shown" };
            foreach (string ad in expected)
            {
                AdsManager.Instance.ShowInterstitial1();
                Assert.Contains(ad, Logged());
            }
            // All three interstitials were used up in this frame, so the second chain finds
            // nothing to show.
            AdsManager.Instance.ShowInterstitial2();
            Assert.DoesNotContain(" shown", Logged());

            // After one frame AdMob and Chartboost are ready again, and the second chain takes
            // them in that order.
            Run("frames 1");
            AdsManager.Instance.ShowInterstitial2();
            Assert.Contains("[AdMob] interstitial shown", Logged());
            AdsManager.Instance.ShowInterstitial2();
            Assert.Contains("[Chartboost] interstitial shown", Logged());
        }

        [Fact]
        public void EachNetworkShowsItsOwnInterstitial()
        {
            Boot();
            Logged();
            Run("click AdsButtons admobIntersitial");
            Assert.Contains("[AdMob] interstitial shown", Logged());
            Run("click AdsButtons UnityAd");
            Assert.Contains("[UnityAds] video shown", Logged());
            Run("click AdsButtons ShowChartboost");
            Assert.Contains("[Chartboost] interstitial shown", Logged());
            Run("click AdsButtons ShowAppLovinInterstitial");
            Assert.Contains("[AppLovin] interstitial shown", Logged());
            Run("click AdsButtons ShowAdColony", "click AdsButtons ShowStartAppAd");
            Assert.DoesNotContain(" shown", Logged());

            // AppLovin's hidden event preloads the next one; Chartboost caches again by itself.
            Run("frames 1");
            Assert.True(AppLovin.IsPreloadedInterstitialVideo());
            Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        }

        [Fact]
        public void ShowInterstitailAdPicksTheNetworkByName()
        {
            Boot();
            Logged();
            // Each enum value sends the request to one network, and these shows use up AdMob's and
            // Chartboost's loaded ads, which the last step relies on.
            AdsManager.Instance.ShowInterstitailAd(InterstitialAds.Admob);
            Assert.Contains("[AdMob] interstitial shown", Logged());
            AdsManager.Instance.ShowInterstitailAd(InterstitialAds.charboost);
            Assert.Contains("[Chartboost] interstitial shown", Logged());
            AdsManager.Instance.ShowInterstitailAd(InterstitialAds.AppLovin);
            Assert.Contains("[AppLovin] interstitial shown", Logged());
            AdsManager.Instance.ShowInterstitailAd(InterstitialAds.Unity);
            Assert.Contains("[UnityAds] video shown", Logged());
            AdsManager.Instance.ShowInterstitailAd(InterstitialAds.nil);
            Assert.DoesNotContain(" shown", Logged());
            // Chartboost, having none cached, hands on to the second chain (Unity, as AdMob is reloading).
            AdsManager.Instance.ShowChartBoost();
            Assert.Contains("[UnityAds] video shown", Logged());
        }

        [Fact]
        public void BannerAndNativeAdsShowAndHide()
        {
            Boot();
            Logged();
            Run("click AdsButtons ShowBanner");
            Assert.Contains("[AdMob] banner (TopLeft) shown", Logged());
            Run("click AdsButtons HideBanner");
            Assert.Contains("[AdMob] banner (TopLeft) hidden", Logged());
            AdsManager.Instance.ShowBannerAd(BannerAds.Admob);
            Assert.Contains("[AdMob] banner (TopLeft) shown", Logged());
            AdsManager.Instance.ShowBannerAd(BannerAds.hideBanner);
            Assert.Contains("[AdMob] banner (TopLeft) hidden", Logged());

            Run("click AdsButtons ShowNativeSmall");
            Assert.Contains("[AdMob] native ad (TopRight) shown", Logged());
            AdsManager.Instance.ShowNativeAd(NativeAds.hide);
            Assert.Contains("[AdMob] native ad (TopRight) hidden", Logged());
            // The large native ad is logged at the same TopRight position as the small one.
            AdsManager.Instance.ShowNativeAd(NativeAds.admob_large);
            Assert.Contains("[AdMob] native ad (TopRight) shown", Logged());
        }

        [Fact]
        public void ABannerLoadedAfterHideAdStaysHidden()
        {
            // Show and hide are both requested in the frame the scene loads, before a banner is
            // ready, and the banner that loads on the next frame must honour the later hide.
            Host.LoadScene(0);
            AdsManager.Instance.ShowBanner(true);
            AdsManager.Instance.ShowBanner(false);
            Logged();
            Run("frames 1");
            Assert.DoesNotContain("[AdMob] banner (TopLeft) shown", Logged());
            // A native ad requested with no hide pending is shown as soon as it loads.
            AdsManager.Instance.ShowNativeSmall(true);
            Run("frames 1");
            Assert.Contains("[AdMob] native ad (TopRight) shown", Logged());
        }

        [Fact]
        public void ScreensShowAndHideTheirAds()
        {
            PlayLevel(1);
            Logged();
            Run("open PauseDialog");
            string opened = Logged();
            Assert.Contains("[AdMob] banner (TopLeft) shown", opened);
            Assert.Contains("[AdMob] native ad (TopRight) shown", opened);
            Run("close PauseDialog");
            string closed = Logged();
            Assert.Contains("[AdMob] banner (TopLeft) hidden", closed);
            Assert.Contains("[AdMob] native ad (TopRight) hidden", closed);

            // At 1/60 s a frame (GameTests sees 0.5 s after 30 frames), the fail dialog's banner
            // comes 20 to 40 frames after it opens, about 0.33 to 0.67 s, and its Unity video
            // within 70 frames, about 1.17 s.
            Run("open FailDialog", "frames 20");
            Assert.DoesNotContain(" shown", Logged());
            Run("frames 20");
            Assert.Contains("[AdMob] banner (TopLeft) shown", Logged());
            Run("frames 30");
            Assert.Contains("[UnityAds] video shown", Logged());
        }

        [Fact]
        public void DelayedAdsWaitTheirTimeAndAHideCancelsThem()
        {
            Boot();
            AdsManager ads = AdsManager.Instance;
            // The 0.5 s banner is cancelled by the immediate hide, and the 0.5 s native ad by the
            // 0.2 s delayed hide, which fires first.
            ads.ShowBannerAdWithDelay(BannerAds.Admob, 0.5f);
            ads.ShowBannerAd(BannerAds.hideBanner);
            ads.ShowNativeAdWithDelay(NativeAds.admob_small, 0.5f);
            ads.ShowNativeAdWithDelay(NativeAds.hide, 0.2f);
            // Two AdMob interstitials are queued for the same moment; only one may be shown.
            ads.ShowInterstitailAdWithDelay(InterstitialAds.Admob, 0.5f);
            ads.ShowInterstitailAdWithDelay(InterstitialAds.Admob, 0.5f);
            ads.ShowUnityAdWithDelay();
            Logged();

            Run("frames 40");
            string half = Logged();
            Assert.DoesNotContain("banner (TopLeft) shown", half);
            Assert.DoesNotContain("native ad (TopRight) shown", half);
            // Splitting on the text gives two pieces only when it occurs exactly once.
            Assert.Equal(2, half.Split("[AdMob] interstitial shown").Length);
            Assert.DoesNotContain("[UnityAds]", half);
            // So ShowUnityAdWithDelay waits longer than 40 frames but no more than 80, roughly
            // 0.67 to 1.33 s.
            Run("frames 40");
            Assert.Contains("[UnityAds] video shown", Logged());

            // A delayed hide hides what is shown.
            ads.ShowBannerAd(BannerAds.Admob);
            ads.ShowBannerAdWithDelay(BannerAds.hideBanner, 0.2f);
            ads.ShowNativeAd(NativeAds.admob_small);
            ads.ShowNativeAdWithDelay(NativeAds.hide, 0.2f);
            Logged();
            // 0.2 s is 12 frames, so 20 frames is enough for both delayed hides.
            Run("frames 20");
            string hidden = Logged();
            Assert.Contains("[AdMob] banner (TopLeft) hidden", hidden);
            Assert.Contains("[AdMob] native ad (TopRight) hidden", hidden);
        }

        [Fact]
        public void AFinishedRewardedVideoGivesFiveCoins()
        {
            Boot();
            Assert.True(Find<Button>("VideoButton").interactable);

            Assert.Contains("[UnityAds] rewardedVideo shown", Run("click RewardedVideo showVideo"));
            // One finished video adds five coins, and both coin texts show the new total at once.
            Assert.Equal(5, GameManager.Instance.Coins);
            Assert.Equal("5", Find<Text>("CoinsText").text);
            Assert.Equal("5", Find<Text>("CoinBarText").text);
        }

        [Fact]
        public void AHelperOpenedAfterTheVideoLoadedEnablesItsButton()
        {
            Host.LoadScene(0);
            // The helper is closed while the video loads, so it misses the load and must enable
            // its button from the ready state when it opens again.
            Run("close RewardedVideo", "frames 2", "open RewardedVideo", "frames 1");
            Assert.True(Find<Button>("VideoButton").interactable);
        }

        [Fact]
        public void AdMobServesTheRewardedVideoWhenUnityHasNone()
        {
            BootWithoutUnityAds();
            Assert.True(Find<Button>("VideoButton").interactable);

            Assert.Contains("[AdMob] rewarded video shown", Run("click RewardedVideo showVideo"));
            Assert.Equal(5, GameManager.Instance.Coins);
            // A closed video is followed by the next one, which rewards once.
            Assert.Contains("[AdMob] rewarded video shown", Run("frames 1", "click RewardedVideo showVideo"));
            // Ten coins are two rewards of five, one for each video, so the second video is not
            // rewarded twice.
            Assert.Equal(10, GameManager.Instance.Coins);
        }

        [Fact]
        public void ThePauseVideoResumesTimeAndHidesTheBanner()
        {
            PlayLevel(1);
            // Pausing sets Time.timeScale to 0 (LevelTests checks this), so the final assertion
            // shows that the video resumes time.
            Run("click GamePlayManager set_PauseGamePlay true", "open PauseDialog");
            Assert.True(Find<Button>("WatchVideoButton").interactable);
            Logged();

            Run("click PauseDialog ShowRewardedAd");
            string shown = Logged();
            Assert.Contains("[UnityAds] rewardedVideo shown", shown);
            Assert.Contains("[AdMob] banner (TopLeft) hidden", shown);
            Assert.Equal(1, Time.timeScale);
        }

        [Fact]
        public void WithNoVideoReadyThePauseDialogShowsAnInterstitial()
        {
            BootWithoutUnityAds();
            // Level 1 is reached by hand on top of the boot without Unity Ads: day mode, then
            // level 1, and 12 frames for it to load.
            Run("click ModeSelection DayMode", "frames 2", "click LevelSelection OnLevelSelect 1", "frames 12");
            Logged();
            Run("open PauseDialog");

            // Unlike the menu's VideoButton in the AdMob rewarded test, the pause dialog's button
            // stays disabled without Unity Ads, and an AdMob interstitial is shown in its place.
            Assert.False(Find<Button>("WatchVideoButton").interactable);
            Assert.Contains("[AdMob] interstitial shown", Logged());
        }

        [Fact]
        public void TheStandaloneAdMobComponentsShowAndReload()
        {
            Host.LoadScene(0);
            // The standalone banner is requested in the scene's first frame and only shows one
            // frame later, at Top rather than TopLeft.
            AdmobBanner.instance.show();
            Logged();
            Run("frames 1");
            Assert.Contains("[AdMob] banner (Top) shown", Logged());
            AdmobBanner.instance.hide();
            Assert.Contains("[AdMob] banner (Top) hidden", Logged());

            AdmobInterstitial.instance.show();
            Assert.Contains("[AdMob] interstitial shown", Logged());
            // A second show in the same frame finds the interstitial used up, and it is ready
            // again after a frame.
            AdmobInterstitial.instance.show();
            Assert.DoesNotContain(" shown", Logged());
            Run("frames 1");
            AdmobInterstitial.instance.show();
            Assert.Contains("[AdMob] interstitial shown", Logged());

            AdmobRewardedIntertstitial rewarded = Find<AdmobRewardedIntertstitial>("AdmobRewarded");
            rewarded.show();
            Assert.Contains("[AdMob] rewarded video shown", Logged());
            // The rewarded component marks itself unavailable after a show and available again
            // once it reloads a frame later.
            Assert.False(rewarded.isAdAvailable);
            Run("frames 1");
            Assert.True(rewarded.isAdAvailable);
        }

        [Fact]
        public void SettingsKeepTheirIdsAndDefaultsComeBack()
        {
            ZSettings settings = ZSettings.Instance;
            try
            {
                Assert.Equal("AdMob Banner ID Goes Here", settings.GetAdMobBannerId());
                // Setting the Android id changes GetAdMobBannerId, so the platform getters read
                // the Android values in these tests.
                settings.SetAdMobBannerId_Android("banner-1");
                settings.SetUnityAppId_iOS("unity-ios");
                settings.Chartboost_Id_Android = "cb-1";
                Assert.Equal("banner-1", settings.GetAdMobBannerId());
                Assert.Equal("unity-ios", settings.GetUnityAppId_iOS());
                Assert.Equal("cb-1", settings.Chartboost_Id);
            }
            finally
            {
                // Defaults are restored in finally so that a failed assertion cannot leave the
                // test ids set for other tests.
                settings.SetDefaults();
            }
            Assert.Equal("AdMob Banner ID Goes Here", settings.GetAdMobBannerId());
            Assert.Equal("Unity iOS ID Goes Here", settings.GetUnityAppId_iOS());
            Assert.Equal("Chartboost Id App ID Goes Here", settings.Chartboost_Id);
        }
    }
}
