/*
 * Shared base for ad sources implementing IAds. Configure stores the platform ids and the test
 * flag, sets m_Configued and then calls the virtual Init, so every override runs with these fields
 * filled in. The IAds methods here only log when _logEnabled is set.
 */
using UnityEngine;

namespace Z{
    public class AdsBehaviour : MonoBehaviour, IAds {
        protected bool m_enableTestMode = false;
        protected bool m_Configued = false;
        public bool _logEnabled = true;
        protected string m_androidGameId = string.Empty;
        protected string m_iosGameId = string.Empty;


        protected AdsBehaviour() {

        }
        public AdsBehaviour(string _idAndroid, string _IdIOS, bool _testMode) {
            Debug.Log("[AdsBehaviour]" + " Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        public virtual void Configure(string _idAndroid, string _IdIOS, bool _testMode) {
            m_androidGameId = _idAndroid;
            m_iosGameId = _IdIOS;
            m_enableTestMode = _testMode;

            m_Configued = true;
            Init();
        }

        protected virtual void Awake() {
            
        }

        protected virtual void Init() {
            // Configure sets m_Configued before it calls Init, so this error shows only when Init
            // runs without Configure. With _logEnabled false it stays silent, and the return ends
            // only this base body, not the override that called it.
            if (_logEnabled && !m_Configued) {  
                Debug.LogError("[AdsBehaiour]" + " is not configured");
                return;

            }
        }

        //IAds
        public virtual void LoadAd() {
            if (_logEnabled) {
                Debug.Log("[AdsBehaviour]" + " LoadAd Called ");
            }
        }
        public virtual void ShowAd() {
            if (_logEnabled) {
                Debug.Log("[AdsBehaviour]" + " ShowAd Called ");
            }
        }
        public virtual void HideAd() {
            if (_logEnabled) {
                Debug.Log("[AdsBehaviour]" + " HideAd Called ");
            }
        }
        public virtual bool isAdReady() {
            if (_logEnabled) {
                Debug.Log("[AdsBehaviour]" + " isAdReady Called ");
            }
            // Always true at this level; the subclasses that query a real SDK override this
            // method.
            return true;
        }
    }
}
