/*
 * Tests gameplay in levels 1 and 2 through the Session harness. PlayLevel(1) or PlayParkingLevel
 * brings the game to a level; Run commands then enter and leave trigger areas, step frames, hit
 * and move the car and call component methods. The tests check objectives, parking progress, the
 * timer text and bar, pause, health, distance, score, the environment and the VR cursor. The
 * environment test subscribes to Environment's static event and removes its listener in a finally
 * block.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;
using Z;

namespace Tests
{
    /// <summary>Gameplay: objectives, parking, timer, pause, health, distance, score, environment, VR cursor.</summary>
    public class LevelTests : Session
    {
        /// <summary>
        /// Level 2 is unlocked before the mode is chosen so that its button loads it, and 12 frames
        /// let the gameplay scene come up.
        /// </summary>
        void PlayParkingLevel()
        {
            Boot();
            GameManager.Instance.UnlockedLevel = 2;
            Run("click ModeSelection DayMode", "frames 2", "click LevelSelection OnLevelSelect 2", "frames 12");
        }

        [Fact]
        public void PushedIceBlocksCompleteTheAreasInTurnThenTheLevel()
        {
            PlayLevel(1);
            LinkedLevels level = Find<LinkedLevels>("Level1");
            // Level 1's objectives run Area1, Area2 and Area3 in turn, each finished by pushing
            // two blocks into it.
            Assert.Equal("Area1", level.getCurrentObjective().name);

            Run("enter Area1 Block1a", "frames 1");
            Assert.Null(Host.Find("Block1a"));
            Assert.False(Active("Area2"));
            Run("enter Area1 Block1b", "frames 1");

            // Finishing Area1 turns on Area2, hides the spare Block1c and disables Area1's
            // collider.
            Assert.True(Active("Area2"));
            Assert.False(Active("Block1c"));
            Assert.False(Find<BoxCollider>("Area1").enabled);
            Assert.Equal("Area2", level.getCurrentObjective().name);
            Run("enter Area2 Block2a", "enter Area2 Block2b", "frames 1", "enter Area3 Block3a", "enter Area3 Block3b", "frames 1");
            Assert.True(Active("SuccessDialog"));
            Assert.Null(level.getCurrentObjective());
        }

        [Fact]
        public void OnlyBlocksCountAndADoneAreaTakesNoMore()
        {
            PlayLevel(1);
            // The car entering an area is not counted and leaves the count at two.
            Run("enter Area1 Car", "frames 1");
            Assert.True(Active("Car"));
            Assert.Equal(2, Find<RemoveIceObjective>("Area1").NumberOFBlockToRemove);

            Run("enter Area1 Block1a", "enter Area1 Block1b", "frames 1");
            // A block entering the finished Area1 only logs no contact and stays in the scene.
            Assert.Contains("no contact", Run("enter Area1 Block2a"));
            Assert.True(Host.Find("Block2a"));
        }

        [Fact]
        public void StayingInParkingAreasParksThemAndCompletesTheLevel()
        {
            PlayParkingLevel();
            // Half filled after 60 frames means an area parks after about 120 frames, 2 s, of
            // staying inside, and its sound plays meanwhile.
            Run("enter ParkingArea1 Car", "frames 60");
            Assert.Equal(0.5, Find<Image>("ParkingImage1").fillAmount, 1);
            Assert.True(Find<AudioSource>("ParkingArea1").isPlaying);

            Run("frames 65");
            // By 125 frames the area is parked: its image shows the parked sprite, its cash is
            // hidden and one of two areas is counted.
            Assert.Equal("parked", Find<Image>("ParkingImage1").overrideSprite.name);
            Assert.False(Active("Cash1"));
            Assert.Equal("1/2", Find<Text>("ParkedCountText").text);
            Run("frames 65");
            // Within 65 further frames the parking spot removes itself.
            Assert.Null(Host.Find("ParkingSpot1"));

            Run("enter ParkingArea2 Car", "frames 125");
            Assert.Equal("2/2", Find<Text>("ParkedCountText").text);
            Assert.True(Active("SuccessDialog"));
        }

        [Fact]
        public void LeavingEarlyStopsTheTimerAndAnAreaCountsOnce()
        {
            PlayParkingLevel();
            // Leaving after 30 frames resets the fill to 1, stops the sound and leaves the area
            // unparked, however long the car stays away.
            Run("enter ParkingArea1 Car", "frames 30", "exit ParkingArea1 Car", "frames 200");
            Assert.Equal(1, Find<Image>("ParkingImage1").fillAmount);
            Assert.False(Find<AudioSource>("ParkingArea1").isPlaying);
            Assert.False(Find<ParkingArea>("ParkingArea1").AreaParked);

            Run("enter ParkingArea1 Car", "frames 125");
            // Reporting the already parked area a second time must not count it again, so one
            // objective stays collected and the level goes on.
            Find<ParkingManager>("ParkingManager").VehicleParked(Find<Vehicle>("Car"), Find<ParkingArea>("ParkingArea1"));
            Assert.Equal(1, Find<Level_ObjectiveCollect>("Level2").collectedObjectives);
            Assert.False(Active("SuccessDialog"));
        }

        [Fact]
        public void TheLevelTimeCountsDownAndFailsWhenUp()
        {
            PlayLevel(1);
            GameTime time = Find<GameTime>("TimeText");
            Assert.Equal(120, time.levelTime);
            // Hundredths each frame, also where the time is a whole second.
            for (int frame = 0; frame < 60; frame++)
            {
                Run("frames 1");
                Assert.True(int.Parse(Find<Text>("TimeText").text.Split(':')[2]) < 100);
            }
            Assert.StartsWith("1:58:", Find<Text>("TimeText").text);
            // 119/120 is about 0.992, compared to two decimals.
            Assert.Equal(119 / 120f, Find<Image>("TimeBar").fillAmount, 2);

            Run("click TimeText AddTime 10");
            // Adding 10 s to the 119 left gives 129.
            Assert.Equal(129, time.levelTimeRemaining, 1);
            // Time up with the remaining time rounding to zero: the text still shows it.
            Run("click TimeText AddTime -128", "frames 60");
            Assert.True(Active("FailDialog"));
            Assert.Equal("0:0", Find<Text>("TimeText").text);
        }

        [Fact]
        public void ALevelPastTheTimeTableGetsItsLastTime()
        {
            Boot();
            Run("click ModeSelection DayMode", "frames 2", "click LevelSelection OnLevelSelect 1");
            // The saved level is changed to 12 after selecting but before the gameplay loads, so
            // the timer is set up for level 12 and gets its last time, 220 s.
            PlayerPrefs.SetInt(GameConstants.keyForLevel, 12);
            Run("frames 12");

            Assert.Equal(220, Find<GameTime>("TimeText").levelTime);
            Assert.False(Active("FailDialog"));
        }

        [Fact]
        public void PausingStopsGameTimeAndResumingRestartsIt()
        {
            PlayLevel(1);
            GameTime time = Find<GameTime>("TimeText");
            Run("click GamePlayManager set_PauseGamePlay true", "frames 30");
            Assert.Equal(0, Time.timeScale);
            float paused = time.levelTimeRemaining;
            Run("frames 30");
            Assert.Equal(paused, time.levelTimeRemaining);

            Run("click GamePlayManager set_PauseGamePlay false", "frames 60");
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(paused - 1, time.levelTimeRemaining, 2);
        }

        [Fact]
        public void AHardHitLowersHealthAndTheBarFollows()
        {
            PlayLevel(1);
            Run("hit Car 10");

            // A hit of 10 takes 25 health, shown as 0.75 on the bar and as "75 %".
            Assert.Equal(75, Find<Health>("Car").getHealth());
            Assert.Equal(0.75f, Find<Image>("HealthBar").fillAmount);
            Assert.Equal("75 %", Find<TextMesh>("HealthText").text);
        }

        [Fact]
        public void SoftHitsAreIgnoredHealthAtZeroFailsAndResetResumes()
        {
            PlayLevel(1);
            Run("hit Car 3");
            Assert.Equal(100, Find<Health>("Car").getHealth());

            // Three hard hits leave 25; the fourth reaches 0, fails the level and stops time.
            Run("hit Car 10", "hit Car 10", "hit Car 10");
            Assert.False(Active("FailDialog"));
            Run("hit Car 10");
            Assert.True(Active("FailDialog"));
            Assert.Equal(0, Time.timeScale);

            Run("click HealthManager ResetHealth");
            Assert.Equal(100, Find<Health>("Car").getHealth());
            Assert.Equal(1, Time.timeScale);
            Assert.True(Find<GameTime>("TimeText").timeEnabled);
        }

        [Fact]
        public void HealthCallsRaiseAndLowerByTheirAmounts()
        {
            PlayLevel(1);
            Run("click Car DecreaseHealth 30", "click Car increaseDefaulatHealth", "click Car increaseHealth 5");
            Assert.Equal(100, Find<Health>("Car").getHealth());
            // Called without an amount, DecreaseHealth takes 25: 100 falls to 75.
            Run("click Car DecreaseHealth");
            Assert.Equal("75 %", Find<TextMesh>("HealthText").text);
        }

        [Fact]
        public void TheCarsTravelIsSummedAndShownInMetres()
        {
            PlayLevel(1);
            // 17 is 5, the length of (3, 4, 0) from the origin, plus 12 from (3, 4, 0) to (3, 4,
            // 12), so the straight distance of each step is added up.
            Run("move Car 3 4 0", "frames 1", "move Car 3 4 12", "frames 1");

            Assert.Equal("17 m", Find<Text>("DistanceText").text);
        }

        [Fact]
        public void SwitchingVehiclesActivatesOneAndByVehicleScores()
        {
            PlayLevel(1);
            Run("click VehicalManager ActivateVehicle 1");
            Assert.True(Find<Vehicle>("Truck").IsActive);
            Assert.False(Find<Vehicle>("Car").IsActive);
            Assert.Equal("0", Find<Text>("ScoreText").text);

            Run("click VehicalManager ActivateVehicle Car");
            Assert.True(Find<Vehicle>("Car").IsActive);
            Assert.False(Find<Vehicle>("Truck").IsActive);
            // Switching back to the car gives a score of 10, saved at once as the high score under
            // maxscore.
            Assert.Equal("10", Find<Text>("ScoreText").text);
            Assert.Equal(10, PlayerPrefs.GetFloat("maxscore"));
            Assert.Equal(10, GameManager.Instance.HighScore);
        }

        [Fact]
        public void TheEnvironmentChangesByCallAndByLevel()
        {
            PlayLevel(1);
            Assert.True(Active("MainLight"));
            Assert.True(RenderSettings.fog);
            // The listener starts at sunny and records every state the static event reports.
            Environment.EnvironmentStates reported = Environment.EnvironmentStates.sunny;
            System.Action<Environment.EnvironmentStates> listener = state => reported = state;
            Environment.EnvoirnmentStateChangeEvent += listener;
            try
            {
                Run("click Environment ChangeEnvironment night");
                Assert.Equal(Environment.EnvironmentStates.night, reported);
                Assert.False(Active("MainLight"));
                Assert.False(Active("Skydome"));
                Assert.False(RenderSettings.fog);

                PlayerPrefs.SetInt(GameConstants.keyForLevel, 2);
                // Level 2 maps to sunny fog and level 5 to night fog, which turns fog back on.
                Run("click Environment SetEnvoinmentAccordingToLevel");
                Assert.Equal(Environment.EnvironmentStates.sunnyFoggy, reported);
                PlayerPrefs.SetInt(GameConstants.keyForLevel, 5);
                Run("click Environment SetEnvoinmentAccordingToLevel");
                Assert.Equal(Environment.EnvironmentStates.nightFoggy, reported);
                Assert.True(RenderSettings.fog);
            }
            finally
            {
                // Removing the listener keeps this test's closure off the static event for later
                // tests.
                Environment.EnvoirnmentStateChangeEvent -= listener;
            }
        }

        [Fact]
        public void NightModeStartsTheLevelAtNight()
        {
            Boot();
            GameManager.Instance.Distance = 1000;
            // Distance 1000 unlocks night mode, and the level then starts in night fog with the
            // main light off.
            Run("close ModeSelection", "open ModeSelection", "click ModeSelection NightMOde", "frames 2", "click LevelSelection OnLevelSelect 1", "frames 12");

            Assert.Equal(Environment.EnvironmentStates.nightFoggy, Environment.CurrentEnvironment);
            Assert.False(Active("MainLight"));
        }

        [Fact]
        public void TheVRCursorFollowsTheMouseAndPassesPointerEvents()
        {
            PlayLevel(1);
            Run("mouse 200 300", "frames 1");
            Assert.Equal("(2.00, 2.00, 2.00)", Host.Find("VRCursor").transform.position.ToString());
            // The cursor object and VRInputModule.cursorPosition hold the same point after one
            // frame.
            Assert.Equal("(2.00, 2.00, 2.00)", VRInputModule.cursorPosition.ToString());

            Assert.Contains("pointer enter: VRButton", Run("enter VRCursor VRButton"));
            // A click while the cursor is over the button submits to it; after the exit a click
            // submits nothing.
            Assert.Contains("pointer submit: VRButton", Run("mouse 200 300 click", "frames 1"));
            Assert.Contains("pointer exit: VRButton", Run("exit VRCursor VRButton"));
            Assert.DoesNotContain("pointer submit", Run("mouse 200 300 click", "frames 1"));
        }
    }
}
