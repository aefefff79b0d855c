// Stand-in for the Chartboost SDK: no network. After CreateWithAppId with an app id, a cached
// interstitial is ready on the next frame; showing one uses it up and caches again, as the SDK's
// auto-cache does.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string m_Name;

        CBLocation(string name)
        {
            m_Name = name;
        }

        public override string ToString()
        {
            return m_Name;
        }
    }

    public static class Chartboost
    {
        static bool s_Created;
        static readonly HashSet<CBLocation> s_Cached = new HashSet<CBLocation>();

        public static void CreateWithAppId(string appId, string appSignature)
        {
            s_Created = !string.IsNullOrEmpty(appId);
        }

        public static void cacheInterstitial(CBLocation location)
        {
            if (s_Created)
            {
                Host.NextFrame(() => s_Cached.Add(location));
            }
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return s_Cached.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (s_Cached.Remove(location))
            {
                Debug.Log("[Chartboost] interstitial shown (" + location + ")");
                cacheInterstitial(location);
            }
        }

        internal static void Reset()
        {
            s_Created = false;
            s_Cached.Clear();
        }
    }
}
