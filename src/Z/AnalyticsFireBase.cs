/*
 * Tracks play time in seconds. Update adds Time.deltaTime to a whole-session counter and to a
 * per-scene counter, and the scene counter is reset when the active scene changes.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace Z{
    public class AnalyticsFireBase : MonoBehaviour {
        float m_GameSessionTime = 0;
        float m_SceneSessionTime = 0; 

        public AnalyticsFireBase() {

        }
        void OnEnable() {
            SceneManager.activeSceneChanged += ActiveSceneIsChanged;
        }

        // Unregister the SceneManager delegate methods
        void OnDisable() {
            // Removing the handler on disable pairs with the subscription in OnEnable, so toggling
            // the component never adds the handler twice.
            SceneManager.activeSceneChanged -= ActiveSceneIsChanged;
        }
        void OnApplicationQuit() {

        }

        // Update is called once per frame
        void Update() {
            m_GameSessionTime += Time.deltaTime;
            m_SceneSessionTime += Time.deltaTime;
        }

        void ActiveSceneIsChanged(Scene oldScene, Scene newScene) {
            Debug.Log(string.Format("Scene1 {0} , Scene2 {1}", oldScene.name, newScene.name));
            m_SceneSessionTime = 0;
        }
    }
}
