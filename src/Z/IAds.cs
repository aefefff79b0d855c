namespace Z
{
    /// <summary>
    /// What every ad network adapter offers to AdsManager.
    /// </summary>
    public interface IAds
    {
        void LoadAd();
        void ShowAd();
        void HideAd();
        bool isAdReady();
    }
}
