/*
 * Keeps player progress on one shared instance. Coins, high score, maximum distance and unlocked
 * level load from PlayerPrefs on Awake and are written back whenever a saving setter runs. Score
 * and Distance also raise their stored best before saving. Each load and save raises
 * _UiNeedsUpdate so subscribers can refresh. The selection fields and SelectedLevel are not saved.
 */
using UnityEngine;
using Z;

namespace Z
{
    public class GameManager : Singleton<GameManager> {
        
        public delegate void UINeedsUpdate();

        /// <summary>
        /// Raised after every load and save; null when nobody has subscribed, so calls check it
        /// first.
        /// </summary>
        public event UINeedsUpdate    _UiNeedsUpdate;

        public GameMode gameMode; // day or night mode, set by ModeSelection
        public int SelectedItem = 1;
        public int SelectedVehicle = 1;
        public int SelectedCharacter = 1;
        public int _SelectedLevel = 1;
        public int _UnlockedLevel = 1;

        /// <summary>
        /// Protected so other code obtains the instance through Create or Instance rather than new.
        /// </summary>
        protected GameManager()
        {
        }

        public int SelectedLevel
        {
            get
            {
                return this._SelectedLevel;
            }
            set
            {
                this._SelectedLevel = value;
            }
        }

        public int UnlockedLevel
        {
            get
            {
                return this._UnlockedLevel;
            }
            set
            {
                this._UnlockedLevel = value;
                // Writes all four stored values, not just the unlocked level.
                this.SaveState();
            }
        }

        int _score;
        int _highScore;
        
        int  _coins;
        float _distance;
        float _maximumDistance;

        public int Score {
            get { return _score; }
            set
            {
                _score = value;
                // Only raises the best; a lower score leaves _highScore as is, e.g. 50 then 30
                // keeps 50.
                if( _score > _highScore)
                {
                    _highScore = _score;
                }
                SaveState();
            }
        }

        public int HighScore
        {
            get { return _highScore; }
        }

        public int Coins
        {
            get { return _coins; }
            set
            {
                _coins = value;
                SaveState();
            }
        }

        public float Distance
        {
            get { return _distance; }
            set
            {
                _distance = value;
                if (_distance > _maximumDistance)
                {
                    _maximumDistance = _distance;
                }
                SaveState();
            }
        }

        public float MaximumDistance
        {
            get { return _maximumDistance; }
        }

        protected override void Init()
        {
            base.Init();
            // Runs from Awake via Init, so saved values are in place before Start.
            LoadState();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        void LoadState()
        {
            // Current field values serve as defaults when a key was never saved, e.g.
            // _UnlockedLevel stays 1.
            this._coins = PlayerPrefs.GetInt("key_coins", this._coins);
            this._highScore = PlayerPrefs.GetInt("key_highscore", this._highScore);
            this._maximumDistance = PlayerPrefs.GetFloat("key_maximumdistance", this._maximumDistance);
            this._UnlockedLevel = PlayerPrefs.GetInt("Key_unlockedLevels", this._UnlockedLevel);

            //Notify UI of change
            if (_UiNeedsUpdate != null)
            {
                _UiNeedsUpdate();
            }
            
        }

        void SaveState()
        {
            PlayerPrefs.SetInt("key_coins", this._coins);
            PlayerPrefs.SetFloat("key_maximumdistance", this._maximumDistance);
            PlayerPrefs.SetInt("key_highscore", this._highScore);
            PlayerPrefs.SetInt("Key_unlockedLevels", this._UnlockedLevel);

            // Flushes to disk immediately, so each setter call costs a write.
            PlayerPrefs.Save();

            //Notify UI of change
            if (_UiNeedsUpdate != null)
            {
                _UiNeedsUpdate();
            }
        }
    }
}
