/*
 * Awake creates the game, audio and ads singletons, in that order.
 */
using UnityEngine;
using Z;

namespace Z  
{
    public class ZLoader : MonoBehaviour 
    {
        void Awake()
        {
            GameManager.Create();
            ZAudioManager.Create();
            AdsManager.Create();
        }
    }
}
