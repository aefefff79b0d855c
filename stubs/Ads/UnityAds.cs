// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network. Initialized by a game
// id that is not empty, and ready from then on; a shown video reports Finished, or Failed when
// nothing is ready.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId)
        {
            Initialize(gameId, false);
        }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = !string.IsNullOrEmpty(gameId);
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            if (result == ShowResult.Finished)
            {
                Debug.Log("[UnityAds] " + (placementId ?? "video") + " shown");
            }
            options?.resultCallback?.Invoke(result);
        }

        internal static void Reset()
        {
            isInitialized = false;
        }
    }
}
