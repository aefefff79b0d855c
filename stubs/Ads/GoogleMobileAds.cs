// Stand-in for the Google Mobile Ads (AdMob) Unity plugin: no network. A load completes on the
// next frame (failing for an empty ad unit id); what a user would see is logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            readonly AdRequest m_Request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                m_Request.TestDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                m_Request.Keywords.Add(keyword);
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                m_Request.Extras[key] = value;
                return this;
            }

            /// <summary>
            /// This stub returns the same request on every call, while the plugin's Build creates a
            /// new AdRequest.
            /// </summary>
            public AdRequest Build()
            {
                return m_Request;
            }
        }

        public List<string> TestDevices { get; } = new List<string>();
        public List<string> Keywords { get; } = new List<string>();
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize SmartBanner = new AdSize(-1, -2);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    /// <summary>The events and the load shared by every ad format.</summary>
    public abstract class AdBase
    {
        protected readonly string m_AdUnitId;
        protected bool m_Loaded;

        protected AdBase(string adUnitId)
        {
            m_AdUnitId = adUnitId;
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected void Load(string adUnitId)
        {
            Host.NextFrame(() =>
            {
                m_Loaded = !string.IsNullOrEmpty(adUnitId);
                (m_Loaded ? OnAdLoaded : OnAdFailedToLoad)?.Invoke(this, EventArgs.Empty);
            });
        }

        // A full-screen ad opens and is closed by the user, and is then used up.
        protected void ShowFullScreen(string what)
        {
            // OnAdClosed fires straight after OnAdOpening in this stub, while the plugin raises it
            // only when the user dismisses the ad.
            if (!m_Loaded)
            {
                return;
            }
            m_Loaded = false;
            Debug.Log("[AdMob] " + what + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A banner-like view that is shown or hidden in place.</summary>
    public abstract class AdViewBase : AdBase
    {
        readonly string m_What;
        bool m_Visible;

        protected AdViewBase(string adUnitId, AdPosition position, string what) : base(adUnitId)
        {
            m_What = what + " (" + position + ")";
        }

        /// <summary>
        /// The request's test devices, keywords and extras are ignored here, while the plugin sends
        /// them with the request.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Load(m_AdUnitId);
        }

        public void Show()
        {
            if (!m_Visible)
            {
                m_Visible = true;
                Debug.Log("[AdMob] " + m_What + " shown");
            }
        }

        public void Hide()
        {
            if (m_Visible)
            {
                m_Visible = false;
                Debug.Log("[AdMob] " + m_What + " hidden");
            }
        }
    }

    public class BannerView : AdViewBase
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId, position, "banner")
        {
        }
    }

    public class NativeExpressAdView : AdViewBase
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId, position, "native ad")
        {
        }
    }

    public class InterstitialAd : AdBase
    {
        public InterstitialAd(string adUnitId) : base(adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Load(m_AdUnitId);
        }

        public void Show()
        {
            ShowFullScreen("interstitial");
        }
    }

    /// <summary>The one rewarded video object that every caller shares.</summary>
    public class RewardBasedVideoAd : AdBase
    {
        static RewardBasedVideoAd s_Instance;

        RewardBasedVideoAd() : base(null)
        {
        }

        public static RewardBasedVideoAd Instance
        {
            get { return s_Instance ?? (s_Instance = new RewardBasedVideoAd()); }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load(adUnitId);
        }

        /// <summary>
        /// This stub has no OnAdRewarded event and never rewards, unlike the plugin's
        /// RewardBasedVideoAd.
        /// </summary>
        public void Show()
        {
            ShowFullScreen("rewarded video");
        }

        internal static void Reset()
        {
            s_Instance = null;
        }
    }
}
