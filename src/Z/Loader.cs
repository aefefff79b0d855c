/*
 * Creates the game and audio singletons when this object awakes.
 */
using UnityEngine;
using Z;

namespace Z
{
    public class Loader : MonoBehaviour 
    {
        void Awake()
        {
            GameManager.Create();
            ZAudioManager.Create();
        }
    }
}
