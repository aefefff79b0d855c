/*
 * Tests the game outside its ads through the Session harness: booting through ZLoader and Loader,
 * saved progress across Restart, menu texts, ZAudioManager settings and playback, mode and level
 * selection with their locks, the escape key, finishing or failing a level, and
 * AnalyticsFireBase's timers. Tests act through Run commands (clicks, keys, moves, frame steps)
 * and scenes registered on Host, then check active objects, texts, PlayerPrefs and log lines.
 * Field reads a private float by reflection for the analytics checks.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Z;
using Object = UnityEngine.Object;

namespace Tests
{
    /// <summary>Boot, progress, menu, audio, mode and level selection, escape key, level flow, analytics.</summary>
    public class GameTests : Session
    {
        [Fact]
        public void ZLoaderCreatesTheManagersAndTheyOutliveSceneLoads()
        {
            Boot();
            GameManager game = Object.FindObjectOfType<GameManager>();
            ZAudioManager audio = Object.FindObjectOfType<ZAudioManager>();
            AdsManager ads = Object.FindObjectOfType<AdsManager>();
            // Object's bool conversion makes this fail if any of the three managers is missing or
            // destroyed.
            Assert.True(game && audio && ads);

            Run("click ModeSelection DayMode", "frames 2");

            Assert.Equal("LevelSelection", SceneManager.GetActiveScene().name);
            Assert.Equal(GameMode.day_mode, game.gameMode);
            // Checked again after the scene change: the managers must survive it, and
            // GameManager.Instance must be the same object found before.
            Assert.True(game && audio && ads);
            Assert.Same(game, GameManager.Instance);
        }

        [Fact]
        public void LoaderCreatesTheManagersWithoutAds()
        {
            // Build index 3 gets a scene holding only a Loader object, so the managers found
            // afterwards were made by Loader.
            Host.RegisterScene(3, "Loader", () => new GameObject("Loader").AddComponent<Loader>());
            Host.LoadScene(3);

            Assert.NotNull(Object.FindObjectOfType<GameManager>());
            Assert.NotNull(Object.FindObjectOfType<ZAudioManager>());
            Assert.Null(Object.FindObjectOfType<AdsManager>());
        }

        [Fact]
        public void ProgressIsSavedAndReloadedAtTheNextStart()
        {
            Boot();
            GameManager.Instance.Coins = 40;
            Assert.Equal("40", Find<Text>("CoinBarText").text);
            // Setting 70 and then 20 must leave HighScore at 70, so the high score keeps the
            // largest score, not the last.
            GameManager.Instance.Score = 70;
            GameManager.Instance.Score = 20;
            GameManager.Instance.Distance = 300;
            GameManager.Instance.UnlockedLevel = 2;

            Restart();

            Assert.Equal(40, GameManager.Instance.Coins);
            Assert.Equal(70, GameManager.Instance.HighScore);
            Assert.Equal(300, GameManager.Instance.MaximumDistance);
            Assert.Equal(2, GameManager.Instance.UnlockedLevel);
        }

        // Also comes back from level selection.
        [Fact]
        public void TheMenuShowsHighScoreCoinsAndMaximumDistance()
        {
            Boot();
            GameManager.Instance.Score = 15;
            GameManager.Instance.Coins = 8;
            GameManager.Instance.Distance = 42;

            // Day mode leads to level selection, and OnBack plus one frame returns to the menu,
            // which must read the values again.
            Run("click ModeSelection DayMode", "frames 2", "click LevelSelection OnBack", "frames 1");

            Assert.Equal("Menu", SceneManager.GetActiveScene().name);
            Assert.Equal("15", Find<Text>("HighScoreText").text);
            Assert.Equal("8", Find<Text>("CoinsText").text);
            Assert.Equal("42", Find<Text>("DistanceText").text);
        }

        [Fact]
        public void AudioSettingsAreKeptAndSoundsPlayInEachScene()
        {
            Boot();
            ZAudioManager audio = ZAudioManager.Instance;
            audio.SoundVolume = 1.5f;
            audio.MusicVolume = 0.25f;
            audio.SoundsEnabled = false;
            // 1.5 is clamped to 1; the music volume is saved as a float and the sound switch as
            // the string of a bool.
            Assert.Equal(1, audio.SoundVolume);
            Assert.Equal(0.25f, PlayerPrefs.GetFloat("music_volume_key"));
            Assert.Equal("False", PlayerPrefs.GetString("sound_enable_key"));
            Assert.False(Find<AudioSource>("Main Camera").enabled);

            audio.SoundsEnabled = true;
            audio.PlayMusic(new AudioClip("theme"));
            Assert.Contains("plays theme", Logged());
            Run("click ModeSelection DayMode", "frames 2");
            audio.PlaySound(new AudioClip("click"));
            Assert.Contains("[Audio] Main Camera plays click", Logged());
        }

        [Fact]
        public void AudioMakesAListenerOnTheCameraWhenTheSceneHasNone()
        {
            Boot();
            // The bare scene holds only a camera, so the audio manager must add the listener and
            // play its sounds there.
            Host.RegisterScene(3, "Bare", () => new GameObject("Camera").AddComponent<Camera>());
            Host.LoadScene(3);

            Assert.NotNull(Find<AudioListener>("Camera"));
            ZAudioManager.Instance.PlaySound(new AudioClip("click"));
            Assert.Contains("[Audio] Camera plays click", Logged());
        }

        [Fact]
        public void MusicAndSoundsStaySilentWhileSwitchedOff()
        {
            Boot();
            ZAudioManager.Instance.MusicEnabled = false;
            ZAudioManager.Instance.PlayMusic(new AudioClip("theme"));
            ZAudioManager.Instance.SoundsEnabled = false;
            ZAudioManager.Instance.PlaySound(new AudioClip("click"));

            Assert.DoesNotContain("plays", Logged());
        }

        [Fact]
        public void NightModeIsLockedUntilTheDistanceReachesItsPrice()
        {
            Boot();
            Run("click ModeSelection NightMOde", "frames 1");
            Assert.True(Active("LockDialog"));
            Assert.Equal("1000 Meter", Find<Text>("LockDialogText").text);
            Assert.Equal("Menu", SceneManager.GetActiveScene().name);

            GameManager.Instance.Distance = 1000;
            // Closing and opening the selection makes it check the distance again, and exactly
            // 1000 unlocks, so reaching the price itself is enough.
            Run("close ModeSelection", "open ModeSelection");
            Assert.False(Active("NightLock"));
            Run("click ModeSelection NightMOde", "frames 1");

            Assert.Equal(GameMode.night_mode, GameManager.Instance.gameMode);
            Assert.Equal("LevelSelection", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void AnUnlockedLevelIsHighlightedAndLoadsTheGameplay()
        {
            Boot();
            Run("click ModeSelection DayMode", "frames 2");
            // Level 1 is unlocked from the start and level 2 is not.
            Assert.False(Active("Lock1"));
            Assert.True(Active("Lock2"));

            // Three frames in, the chosen level is greyed and the loading panel shows 0.2
            // progress; ten more frames reach the gameplay scene.
            Run("click LevelSelection OnLevelSelect 1", "frames 3");
            Assert.Equal(Color.gray, Find<Image>("Level1").color);
            Assert.True(Active("LoadingPanel"));
            Assert.Equal("0.2", Find<Text>("ProgressText").text);

            Run("frames 10");
            Assert.Equal("Gameplay", SceneManager.GetActiveScene().name);
            Assert.Equal(1, GameManager.Instance.SelectedLevel);
            Assert.True(Active("Level1"));
            Assert.False(Active("Level2"));
        }

        [Fact]
        public void ALockedLevelIsRefused()
        {
            Boot();
            Run("click ModeSelection DayMode", "frames 2");

            // The message is matched exactly, with both spaces, as the game logs it.
            Assert.Contains("Level Is  Locked", Run("click LevelSelection OnLevelSelect 2", "frames 15"));
            Assert.Equal("LevelSelection", SceneManager.GetActiveScene().name);
            Assert.False(Active("LoadingPanel"));
        }

        [Fact]
        public void UnlockedLevelsOpenTheirLocksAndTheLevelGetsItsOwnTime()
        {
            Boot();
            GameManager.Instance.UnlockedLevel = 2;
            Run("click ModeSelection DayMode", "frames 2");
            Assert.False(Active("Lock2"));

            Run("click LevelSelection OnLevelSelect 2", "frames 12");

            Assert.True(Active("Level2"));
            // The selected level is saved under keyForLevel, and level 2's timer gets 130 s
            // against level 1's 120 in LevelTests.
            Assert.Equal(2, PlayerPrefs.GetInt(GameConstants.keyForLevel));
            Assert.Equal(130, Find<GameTime>("TimeText").levelTime);
        }

        [Fact]
        public void EscapeOpensAndClosesTheHandlersObjects()
        {
            Boot();
            // One Escape press, handled over a frame, swaps the menu panel for the exit dialog.
            Run("key Escape", "frames 1");

            Assert.True(Active("ExitDialog"));
            Assert.False(Active("MenuPanel"));
        }

        [Fact]
        public void ACompletedLevelShowsSuccessUnlocksTheNextAndRecordsTheDistance()
        {
            PlayLevel(1);
            // The car moves 12 along x before the level completes, so 12 becomes the maximum
            // distance; completion pauses time and unlocks and selects level 2.
            Run("move Car 12 0 0", "frames 1", "click LevelManager levelComplete Level1");

            Assert.True(Active("SuccessDialog"));
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(2, GameManager.Instance.UnlockedLevel);
            Assert.Equal(2, GameManager.Instance.SelectedLevel);
            Assert.Equal(12, GameManager.Instance.MaximumDistance);
        }

        [Fact]
        public void ReplayingAnEarlierLevelUnlocksNoMore()
        {
            PlayLevel(1);
            // Level 2 is already unlocked, so completing level 1 leaves UnlockedLevel at 2 rather
            // than raising it.
            GameManager.Instance.UnlockedLevel = 2;
            Run("click LevelManager levelComplete Level1");

            Assert.True(Active("SuccessDialog"));
            Assert.Equal(2, GameManager.Instance.UnlockedLevel);
        }

        [Fact]
        public void AFailedLevelShowsTheFailDialogAndUnlocksNothing()
        {
            PlayLevel(1);
            Run("click LevelManager levelFailed Car");

            Assert.True(Active("FailDialog"));
            Assert.False(Active("SuccessDialog"));
            Assert.Equal(1, GameManager.Instance.UnlockedLevel);
        }

        [Fact]
        public void AnalyticsCountsSessionAndSceneTimeAndLogsSceneChanges()
        {
            Boot();
            Run("frames 58");
            AnalyticsFireBase analytics = Object.FindObjectOfType<AnalyticsFireBase>();

            // Changing scene logs both scene names and resets the scene timer, while the session
            // timer keeps counting.
            Assert.Contains("Scene1 Menu , Scene2 LevelSelection", Run("click ModeSelection DayMode", "frames 1"));
            Assert.Equal(0, Field(analytics, "m_SceneSessionTime"));
            // The last argument rounds both values to two decimals, so a session time near one
            // second passes.
            Assert.Equal(1, Field(analytics, "m_GameSessionTime"), 2);
            Run("frames 30");
            // 30 frames give 0.5 s, so each frame advances time by 1/60 s.
            Assert.Equal(0.5, Field(analytics, "m_SceneSessionTime"), 2);
        }

        static float Field(object target, string name)
        {
            // GetField returns null for a missing name, so a wrong name throws
            // NullReferenceException at GetValue, and the cast needs the field to be a float.
            return (float)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
