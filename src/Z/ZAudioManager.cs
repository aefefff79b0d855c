/*
 * Keeps game-wide sound-effect and music settings, applies them to two AudioSources and stores
 * them in PlayerPrefs. On initialization it subscribes to scene loads and reads the saved volumes
 * and toggles. After each scene load it makes sure an AudioListener exists, attaches a new
 * foreground source to the listener's object, and creates the looping background source on this
 * object if it does not exist yet. Each property setter updates the matching source, raises
 * uiNeedsUpdate and saves all four settings. The play methods do nothing while the matching toggle
 * is off.
 */
using UnityEngine;

namespace Z
{
    public class ZAudioManager : Singleton<ZAudioManager>
    {
        /// <summary>
        /// Both sources are only assigned in FindAndLoadDefaultListener, so the volume setters and
        /// play methods depend on a scene having loaded after Init.
        /// </summary>
        AudioSource _foregroundSource;
        AudioSource _backgroundSource;
        AudioListener _defualtListener;

        protected ZAudioManager() { }

        float _SoundVolume = 1;
        float _MusicVolume = 1;

        bool _SoundEnabled = true;
        bool _MusicEnabled = true;

        /// <summary>
        /// PlayerPrefs keys; LoadData and SaveData must use the same strings or saved settings are
        /// lost.
        /// </summary>
        string sound_enable_key = "sound_enable_key";
        string music_enable_key = "music_enable_key";
        string sound_volume_key = "sound_volue_key";
        string music_volume_key = "music_volume_key";

        #region delegate and events
        public delegate void UINeedsUpdate();
        public event UINeedsUpdate uiNeedsUpdate;
        #endregion

        #region GettersAndSetters

        public float SoundVolume
        {
            get { return _SoundVolume; }
            set
            {
                // Out-of-range input is clamped rather than rejected, so 1.5 is stored as 1 and
                // -0.2 as 0.
                _SoundVolume = Mathf.Clamp(value, 0, 1);
                _foregroundSource.volume = _SoundVolume;

                if (uiNeedsUpdate != null)
                {
                    uiNeedsUpdate();
                }

                SaveData();
            }
        }

        public float MusicVolume
        {
            get { return _MusicVolume; }
            set
            {
                _MusicVolume = Mathf.Clamp(value, 0, 1);
                _backgroundSource.volume = _MusicVolume;

                if (uiNeedsUpdate != null)
                {
                    uiNeedsUpdate();
                }

                SaveData();
            }
        }

        public bool SoundsEnabled
        {
            get { return _SoundEnabled; }
            set
            {
                _SoundEnabled = value;

                // Disables every AudioSource in the loaded scenes except the background one,
                // including the foreground source. Sources created later are not affected.
                AudioSource[] audiosources = FindObjectsOfType<AudioSource>();
                foreach (var src in audiosources)
                {
                    if (src != _backgroundSource)
                    {
                        src.enabled = _SoundEnabled;
                    }
                }

                if (uiNeedsUpdate != null)
                {
                    uiNeedsUpdate();
                }

                SaveData();
            }
        }
        

        public bool MusicEnabled
        {
            get { return _MusicEnabled; }
            set
            {
                _MusicEnabled = value;

                if (_MusicEnabled)
                {
                    _backgroundSource.enabled = true;
                }
                else
                {
                    _backgroundSource.enabled = false;
                }

                if (uiNeedsUpdate != null)
                {
                    uiNeedsUpdate();
                }

                SaveData();
            }
        }
        #endregion
        #region SingletonOverride

        protected override void Init()
        {
            base.Init();
            // Subscribing here means the listener and sources are set up on each scene load, not
            // in Init itself.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += SceneManager_sceneLoaded;
            // Only fills the fields; the saved values reach the sources when
            // FindAndLoadDefaultListener reassigns the volumes.
            LoadData();
            if (uiNeedsUpdate != null)
            {
                uiNeedsUpdate();
            }

        }

        #endregion


        void SceneManager_sceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            FindAndLoadDefaultListener();
        }


        void FindAndLoadDefaultListener()
        {
            AudioListener[] listners = FindObjectsOfType<AudioListener>();

            // With several listeners, the first one FindObjectOfType returns becomes the default.
            if (listners.Length > 1)
            {
                Debug.LogWarning(" More Then One AudioListeners Detected ");
            }
            else if (listners.Length == 0)
            {
                Debug.Log(" No AudioListener Detected add one ... ");
                GameObject listnerHolder;
                // The listener goes on a camera's object if one exists; otherwise a new object is
                // created to hold it.
                if (FindObjectOfType<Camera>() == null)
                {
                    listnerHolder = new GameObject("AudioListener");
                }
                else
                {
                    listnerHolder = FindObjectOfType<Camera>().gameObject;
                }

                _defualtListener = listnerHolder.AddComponent<AudioListener>();
            }

            _defualtListener = FindObjectOfType<AudioListener>();
            // A new AudioSource is added on every scene load, and earlier ones are left on their
            // objects.
            _foregroundSource = _defualtListener.gameObject.AddComponent<AudioSource>();//Maintaining AudioSource reference for all Foreground Sounds

            if (_backgroundSource == null)
            {
                _backgroundSource = gameObject.AddComponent<AudioSource>();
                _backgroundSource.loop = true;
                if (_BgAudioClip != null)//Condition to Play Background Sound
                {
                    PlayMusic();
                }
            }

            // Assigning the stored values back through the setters copies them onto the new
            // sources, raises uiNeedsUpdate and saves again.
            MusicVolume = _MusicVolume;
            SoundVolume = _SoundVolume;

        }



        private void Start()
        {
        }

        private void Update()
        {
            if (_backgroundSource != null)
            {
                // Keeps the listener inside the background source's maximum distance; for example,
                // a listener 10 units away gives a maxDistance of 12.
                _backgroundSource.maxDistance = Vector3.Distance(transform.position, _defualtListener.transform.position) + 2;
            }
        }

        #region Data Save and Load
        void LoadData()
        {
            _SoundVolume = PlayerPrefs.GetFloat(sound_volume_key, 1);
            _MusicVolume = PlayerPrefs.GetFloat(music_volume_key, 1);
            // The flags are stored as "True"/"False" strings, and the default TrueString leaves
            // sound on for a first run.
            _SoundEnabled = System.Boolean.Parse(PlayerPrefs.GetString(sound_enable_key, System.Boolean.TrueString));
            _MusicEnabled = System.Boolean.Parse(PlayerPrefs.GetString(music_enable_key, System.Boolean.TrueString));
        }
        void SaveData()
        {
            // All four settings are written on every change, even when only one of them changed.
            PlayerPrefs.SetFloat(sound_volume_key, _SoundVolume);
            PlayerPrefs.SetFloat(music_volume_key, _MusicVolume);
            PlayerPrefs.SetString(sound_enable_key, _SoundEnabled.ToString());
            PlayerPrefs.SetString(music_enable_key, _MusicEnabled.ToString());
            PlayerPrefs.Save();
        }
        #endregion

        #region PlayingSounds

        public void PlayMusic()
        {
            if (!_MusicEnabled)
            {
                return;
            }

            if (_backgroundSource.clip != null)
            {
                _backgroundSource.Play();
            }
        }


        AudioClip _BgAudioClip;
        /// <summary>
        /// The clip is stored before the checks, so a clip requested while music is off or before
        /// the source exists is still remembered.
        /// </summary>
        public void PlayMusic(AudioClip m_clip)
        {
            _BgAudioClip = m_clip;
            if (!_MusicEnabled || _backgroundSource == null)
            {
                return;
            }

            _backgroundSource.clip = _BgAudioClip;
            PlayMusic();
        }

        public void PlaySound()
        {
            if (!_SoundEnabled)
            {
                return;
            }
            _foregroundSource.Play();
        }

        public void PlaySound(AudioClip m_clip)
        {
            if (!_SoundEnabled)
            {
                return;
            }
            // Sound effects share the one foreground source, so a new clip takes the place of the
            // one that was playing.
            _foregroundSource.clip = m_clip;
            PlaySound();
        }
        #endregion

    }
}
