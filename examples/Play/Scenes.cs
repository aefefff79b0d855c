/*
 * Builds the three scenes in code: each builder creates named GameObjects through Make, adds
 * components and wires their fields, assigning public ones directly and setting private serialized
 * ones through Set by reflection. Register hands Host each builder with its build index and name,
 * and must run before Host loads an index; Program then loads index 0, the menu. Dialogs, loading
 * panels and the later ice areas start inactive, and some components share one object or one Text.
 * Names matter, since the play commands look objects up by them.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Z;

namespace Play
{
    /// <summary>
    /// The three scenes, built in code the way the scene files would hold them: every serialized
    /// field that the components read is wired here.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Sizes the level selection's Level and LockButtons arrays; Gameplay builds its two
        /// levels, Level1 and Level2, without reading this value.
        /// </summary>
        public const int LevelCount = 2;

        public static void Register()
        {
            Host.RegisterScene(0, "Menu", Menu);
            Host.RegisterScene(1, "LevelSelection", LevelSelect);
            Host.RegisterScene(2, "Gameplay", Gameplay);
        }

        static void Menu()
        {
            MainCamera();
            Make("ZLoader").AddComponent<ZLoader>();
            GameObject panel = Make("MenuPanel");
            MainMenuController menu = Make("MainMenu").AddComponent<MainMenuController>();
            menu._scoreText = Label("HighScoreText", panel);
            menu._CointText = Label("CoinsText", panel);
            menu._DistanceText = Label("DistanceText", panel);
            Make("UIUpdater").AddComponent<UIUpdater>()._CoinText = Label("CoinBarText", panel);

            ModeSelection mode = Make("ModeSelection").AddComponent<ModeSelection>();
            // Day mode costs 0 and night mode costs 1000.
            mode._dayMode = new Item { price = 0 };
            mode._nightMode = new Item { price = 1000 };
            mode._LockImage = Make("NightLock", panel).AddComponent<Image>();
            // LockDialog starts inactive with no parent; its text is its child, so it shows and
            // hides with the dialog.
            mode._LockDlg = Make("LockDialog", null, false);
            mode._LockDLgText = Label("LockDialogText", mode._LockDlg);
            mode._MaximumDistanceText = Label("ModeDistanceText", panel);

            RewardedVideoHelper video = Make("RewardedVideo").AddComponent<RewardedVideoHelper>();
            video.m_VideoPlayButton = Make("VideoButton", panel).AddComponent<Button>();
            // This is the same Text as the menu's coin label, so both components write to one
            // label.
            video._CointText = menu._CointText;

            Make("AdsButtons").AddComponent<AdsOnClick>();
            // Ads writes the private ad fields by reflection; here the choices are no
            // interstitial, an AdMob banner and a hidden native ad.
            Ads(Make("MenuAds").AddComponent<AdsOnEnable>(), InterstitialAds.nil, BannerAds.Admob, NativeAds.hide);
            EscapeKeyHandler escape = Make("EscapeKeyHandler").AddComponent<EscapeKeyHandler>();
            // Escape shows the inactive ExitDialog and hides MenuPanel.
            escape._ObjectsToEnable = new[] { Make("ExitDialog", null, false) };
            escape._ObjectsToDisable = new[] { panel };

            Make("AdmobBanner").AddComponent<AdmobBanner>();
            Make("AdmobInterstitial").AddComponent<AdmobInterstitial>();
            Make("AdmobRewarded").AddComponent<AdmobRewardedIntertstitial>();
        }

        static void LevelSelect()
        {
            MainCamera();
            LevelSelection selection = Make("LevelSelection").AddComponent<LevelSelection>();
            // Both arrays are sized by LevelCount, and entry i is the object named Level(i+1) or
            // Lock(i+1), so a count of 2 gives Level1, Level2, Lock1 and Lock2.
            selection.Level = new GameObject[LevelCount];
            selection.LockButtons = new GameObject[LevelCount];
            for (int i = 0; i < LevelCount; i++)
            {
                selection.Level[i] = Make("Level" + (i + 1));
                selection.Level[i].AddComponent<Image>();
                selection.Level[i].AddComponent<Button>();
                selection.LockButtons[i] = Make("Lock" + (i + 1));
                selection.LockButtons[i].AddComponent<Button>();
            }
            selection.Loading = Make("LoadingPanel", null, false);
            selection._progressText = Label("ProgressText", selection.Loading);
            selection.buttonaudio = new AudioClip("button");
        }

        static void Gameplay()
        {
            MainCamera();
            GamePlayManager game = Make("GamePlayManager").AddComponent<GamePlayManager>();
            game._SuccessDialouge = Make("SuccessDialog", null, false);
            Ads(game._SuccessDialouge.AddComponent<AdsOnEnable>(), InterstitialAds.Custom, BannerAds.Admob, NativeAds.hide);
            game._FailDialouge = Make("FailDialog", null, false);
            // The fail dialog gets DelayedAdsOnEnable rather than AdsOnEnable, with the same three
            // ad choices as the success dialog.
            Ads(game._FailDialouge.AddComponent<DelayedAdsOnEnable>(), InterstitialAds.Custom, BannerAds.Admob, NativeAds.hide);

            GameTime time = Make("TimeText").AddComponent<GameTime>();
            time.timeText = time.gameObject.AddComponent<Text>();
            time.timeBar = Make("TimeBar").AddComponent<Image>();
            time._gamePlayManager = game;
            // GameTime and GamePlayManager are pointed at each other.
            game._GameTime = time;

            GameObject car = Make("Car");
            // Car and Truck get BoxColliders so that the enter, exit and hit commands, which need
            // enabled colliders on both sides, can reach them.
            car.AddComponent<BoxCollider>();
            Vehicle vehicle = car.AddComponent<Vehicle>();
            Health health = car.AddComponent<Health>();
            // Health keeps these values in private fields, so Set writes 100 into _healthPoint and
            // 25 into _DecreaseHelathPoints.
            Set(health, "_healthPoint", 100f);
            Set(health, "_DecreaseHelathPoints", 25f);
            BodyCollision body = car.AddComponent<BodyCollision>();
            body._health = health;
            body._CollisionForceThreshould = 5;
            DistanceTraved distance = car.AddComponent<DistanceTraved>();
            distance.carController = car.transform;
            game._DistanceTraveled = distance;
            GameObject truck = Make("Truck");
            truck.AddComponent<BoxCollider>();
            Vehicle truckVehicle = truck.AddComponent<Vehicle>();
            // The hit command always pairs its target with this active Ground object and needs
            // this collider.
            Make("Ground").AddComponent<BoxCollider>();

            LevelManager levels = Make("LevelManager").AddComponent<LevelManager>();
            levels._GamePlayManager = game;
            IceLevel(Make("Level1", levels.gameObject));
            ParkingManager parking = Make("ParkingManager").AddComponent<ParkingManager>();
            ParkingLevel(Make("Level2", levels.gameObject), parking);
            // The count comes from FindObjectOfType<Level_ObjectiveCollect>, which here finds the
            // one on Level2.
            Make("PickDropManament").AddComponent<PickDropManament>()._CountText = Label("ParkedCountText");

            ScoreManager score = Make("ScoreManager").AddComponent<ScoreManager>();
            score.scoreText = Label("ScoreText");
            VehicalManager vehicles = Make("VehicalManager").AddComponent<VehicalManager>();
            vehicles.smgr = score;
            vehicles.vehicals = new[] { vehicle, truckVehicle };

            GameObject bar = Make("HealthBar");
            ScaleBarByHealth scale = bar.AddComponent<ScaleBarByHealth>();
            // The bar's Image sits on the HealthBar object itself, and both the bar and
            // HealthManager read the Car's Health.
            scale._bar = bar.AddComponent<Image>();
            scale._health = health;
            scale._text = Make("HealthText").AddComponent<TextMesh>();
            HealthManager healthManager = Make("HealthManager").AddComponent<HealthManager>();
            healthManager._GamePlayManager = game;
            healthManager._PlayerHealth = health;
            GameObject distanceText = Make("DistanceText");
            distanceText.AddComponent<Text>();
            distanceText.AddComponent<DistanceUpdater>().distanceScript = distance;

            Environment environment = Make("Environment").AddComponent<Environment>();
            environment.mainLight = Make("MainLight");
            environment.skydome = Make("Skydome");

            GameObject cursor = Make("VRCursor");
            cursor.transform.position = new Vector3(0, 0, 2);
            cursor.AddComponent<BoxCollider>();
            VRCursor vr = cursor.AddComponent<VRCursor>();
            vr.xSens = 0.01f;
            vr.ySens = 0.01f;
            Make("VRButton").AddComponent<BoxCollider>();

            GameObject pause = Make("PauseDialog", null, false);
            RewardedVideoScript rewarded = pause.AddComponent<RewardedVideoScript>();
            rewarded.videoButton = Make("WatchVideoButton", pause);
            rewarded.videoButton.AddComponent<Button>();
            // AdsOnEnable and AdsOnDisable both sit on PauseDialog with different choices: an
            // Admob banner with admob_small native for one, and hideBanner with a hidden native ad
            // for the other.
            Ads(pause.AddComponent<AdsOnEnable>(), InterstitialAds.nil, BannerAds.Admob, NativeAds.admob_small);
            Ads(pause.AddComponent<AdsOnDisable>(), InterstitialAds.nil, BannerAds.hideBanner, NativeAds.hide);
            EscapeKeyHandler escape = Make("EscapeKeyHandler").AddComponent<EscapeKeyHandler>();
            escape._ObjectsToEnable = new[] { pause };
            // Escape opens the pause dialog and hides nothing, using an empty array rather than
            // null.
            escape._ObjectsToDisable = new GameObject[0];
        }

        // Three areas shown one after the other; each wants two of its three ice blocks pushed in.
        static void IceLevel(GameObject level)
        {
            level.AddComponent<LinkedLevels>();
            RemoveIceObjective previous = null;
            for (int a = 1; a <= 3; a++)
            {
                // Only Area1 starts active. Each pass links the previous objective to this area:
                // on a=2, Area1's objective.next becomes Area2, and on a=3 Area2's becomes Area3,
                // while Area3 has no next and is marked last.
                GameObject area = Make("Area" + a, level, a == 1);
                area.AddComponent<BoxCollider>();
                RemoveIceObjective objective = area.AddComponent<RemoveIceObjective>();
                objective.NumberOFBlockToRemove = 2;
                objective.isLastObjective = a == 3;
                objective.areaName = "Area " + a;
                objective.nextAreaName = "Area " + (a + 1);
                GameObject ice = Make("Ice" + a, area);
                foreach (string b in new[] { "a", "b", "c" })
                {
                    GameObject block = Make("Block" + a + b, ice);
                    block.tag = "block";
                    block.AddComponent<BoxCollider>();
                }
                if (previous != null)
                {
                    previous.next = area;
                }
                previous = objective;
            }
        }

        // Three parking spots, two of which must be parked in.
        static void ParkingLevel(GameObject level, ParkingManager parking)
        {
            // Two of the three spots must be parked in.
            level.AddComponent<Level_ObjectiveCollect>().NumberofObjectives = 2;
            for (int p = 1; p <= 3; p++)
            {
                // Each area is nested as ParkingSpotN/ParkingAreaN, and its image and cash objects
                // are children of the area.
                GameObject area = Make("ParkingArea" + p, Make("ParkingSpot" + p, level));
                area.AddComponent<BoxCollider>();
                ParkingArea parkingArea = area.AddComponent<ParkingArea>();
                parkingArea.m_ParkingAudioSource = area.AddComponent<AudioSource>();
                parkingArea.m_ParkingImage = Make("ParkingImage" + p, area).AddComponent<Image>();
                parkingArea._CashObjects = Make("Cash" + p, area);
                parkingArea._ParkedSprite = new Sprite("parked");
                parkingArea._ParkingSound = new AudioClip("parking");
                parkingArea._ParkedSound = new AudioClip("parked");
                // With parkingTime 2, ParkingTrigger parks the area once a vehicle has stayed
                // inside for 2 seconds of summed Time.deltaTime, so the frames command must run
                // long enough; leaving earlier and coming back starts the wait from 0 again.
                parkingArea.parkingTime = 2;
                // ParkingTrigger.Awake looks up the ParkingArea on its own object, so both
                // components must share the area object.
                area.AddComponent<ParkingTrigger>()._ParkingManager = parking;
            }
        }

        static void MainCamera()
        {
            GameObject camera = Make("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<AudioListener>();
            camera.AddComponent<AudioSource>();
        }

        static void Ads(MonoBehaviour component, InterstitialAds interstitial, BannerAds banner, NativeAds native)
        {
            Set(component, "_InterstitialAds", interstitial);
            Set(component, "_BannerAds", banner);
            Set(component, "_NativeAds", native);
        }

        /// <summary>
        /// The parent is set before the active flag. An inactive parent also hides its active
        /// children, as with Area2's blocks.
        /// </summary>
        static GameObject Make(string name, GameObject parent = null, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent.transform);
            }
            go.SetActive(active);
            return go;
        }

        static Text Label(string name, GameObject parent = null)
        {
            return Make(name, parent).AddComponent<Text>();
        }

        // What the scene file sets, private serialized fields included.
        static void Set(object component, string field, object value)
        {
            // With these flags GetField finds the public and private instance fields of the
            // component's type, but not private fields declared only in a base class; a name it
            // cannot find gives null, and SetValue then throws NullReferenceException.
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }
    }
}
