using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, then the rules they rest on. Each builds its scene as Unity would:
/// objects made inactive, fields set as in the inspector, then activated, frames run, messages sent.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Runs before every test. Levels, prefs and GameConstants are static and outlive a test, which
	/// is also why parallel runs are off. A level loaded by name leaves loadedLevel at -1.
	/// </summary>
	public JobTests()
	{
		Application.LoadLevel("Test");
		PlayerPrefs.DeleteAll();
		GameConstants.SelectedVehicle = 0;
	}

	// Each object gets a RectTransform, which the UI's Image needs and the rest does not mind.
	static T Make<T>(Action<T> inspector = null, bool active = true, string tag = "Untagged") where T : Component
	{
		// The tag is set in the initializer, before the object is ever active.
		GameObject made = new GameObject(typeof(T).Name, typeof(RectTransform)) { tag = tag };
		// Inactive while the inspector callback sets fields, so Awake and OnEnable see them as in
		// a loaded scene.
		made.SetActive(false);
		T component = made.AddComponent<T>();
		inspector?.Invoke(component);
		made.SetActive(active);
		return component;
	}

	static GameObject Obj(bool active = true)
	{
		GameObject made = new GameObject("Object");
		made.SetActive(active);
		return made;
	}

	static GameObject[] Objs(int count) => Enumerable.Range(0, count).Select(i => Obj()).ToArray();

	static void Frames(int count = 1, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			MonoBehaviour.RunFrame(seconds);
	}

	static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// Restored in finally, so a throwing action does not leave later output captured.
		try { action(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	static bool[] Shown(GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();

	static void Ads()
	{
		Make<AdmobBanner>();
		Make<AdmobInterstitial>();
	}

	/// <summary>
	/// Each vehicle carries a car controller, which the tests read for motor input and pausing.
	/// </summary>
	static VehicalManager Vehicles(int count) => Make<VehicalManager>(m => m.vehicles = Enumerable.Range(0, count)
		.Select(i => Make<Vehicle>(v => v.gameObject.AddComponent<RCCCarControllerV2>())).ToArray());

	static RCCCarControllerV2 Car(VehicalManager manager, int index) => manager.vehicles[index].GetComponent<RCCCarControllerV2>();

	[Fact]
	public void LevelSelectShowsLocksAndLoadsOnlyUnlockedLevels()
	{
		Image[] locks = null;
		SelectLevel select = Make<SelectLevel>(s =>
		{
			locks = s.levelButtonLockImages = Enumerable.Range(0, 3).Select(i => Make<Image>()).ToArray();
			s.lockDialouge = Obj(false);
			s.loading = Obj(false);
		});
		Frames();
		// With no prefs stored, level 1 is unlocked, so only the first lock is hidden.
		Assert.Equal(1, GameConstants.UnlockedLevelNumber);
		Assert.Equal(new[] { false, true, true }, Shown(locks.Select(l => l.gameObject).ToArray()));

		select.SelectLevelAction(2);
		Assert.True(select.lockDialouge.activeSelf);
		// Still -1: a locked choice loads nothing.
		Assert.Equal(-1, Application.loadedLevel);

		select.SelectLevelAction(1);
		Assert.True(select.loading.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ShowroomStepsWithinBoundsAndMovesTheCamera()
	{
		GameObject[] spots = Objs(3);
		VehicleSelection showroom = Make<VehicleSelection>(s =>
		{
			s.ac = Make<SmoothFollow>();
			s.vehcileLocationTransforms = spots.Select(o => o.transform).ToArray();
			s.leftButton = Obj();
			s.rightButton = Obj();
		});
		Frames();
		Assert.Equal(new[] { false, true }, Shown(new[] { showroom.leftButton, showroom.rightButton }));

		// Stepping left at the first spot stays at 0; there is no wrap.
		showroom.LeftButton();
		Assert.Equal(0, GameConstants.SelectedVehicle);
		showroom.RightButton();
		Assert.Equal(new[] { true, true }, Shown(new[] { showroom.leftButton, showroom.rightButton }));
		showroom.RightButton();
		// A third right step at the last spot stays at 2.
		showroom.RightButton();
		Assert.Equal(2, GameConstants.SelectedVehicle);
		Assert.Same(spots[2].transform, showroom.ac.target);
		Assert.Equal(new[] { true, false }, Shown(new[] { showroom.leftButton, showroom.rightButton }));

		showroom.BackButton();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OnlyTheVehicleChosenInTheGarageIsActive()
	{
		// Set before the manager activates, since that is when it chooses the active vehicle.
		GameConstants.SelectedVehicle = 1;
		VehicalManager manager = Vehicles(3);
		Assert.Equal(new[] { false, true, false }, manager.vehicles.Select(v => v.isActive));
		Assert.Equal(new[] { false, true, false }, Shown(manager.vehicles.Select(v => v.gameObject).ToArray()));
	}

	[Fact]
	public void PedalsSetTheMotorInputEveryFrame()
	{
		VehicleInputManager pedals = Make<VehicleInputManager>(p => p.gameObject.AddComponent<RCCCarControllerV2>());
		RCCCarControllerV2 car = pedals.GetComponent<RCCCarControllerV2>();
		pedals.Accelrate(true);
		Frames();
		Assert.Equal(1, car.motorInput);
		pedals.Break(true);
		Frames();
		Assert.Equal(-1, car.motorInput);
		// While a pedal is held, the next frame overwrites any motorInput set by hand.
		car.motorInput = 0.5f;
		Frames();
		Assert.Equal(-1, car.motorInput);
		pedals.Break(false);
		Frames();
		Assert.Equal(0, car.motorInput);
	}

	[Fact]
	public void SteeringWheelTurnsWithTheSteerInput()
	{
		SteeringWheelRotation steering = Make<SteeringWheelRotation>(s =>
		{
			s.rcccnt = Make<RCCCarControllerV2>(c => c.steerInput = -0.5f);
			s.steeringTransform = s.transform;
		});
		Frames();
		// Steer input -0.5 gives -90 degrees.
		Assert.Equal(-90, steering.steeringTransform.localEulerAngles.y);
	}

	[Fact]
	public void CameraViewsCycleOnTheActiveVehicleOnly()
	{
		Camera[] cameras = new Camera[3];
		CameraViews views = Make<CameraViews>(c =>
		{
			c.views = cameras = Enumerable.Range(0, 3).Select(i => Make<Camera>()).ToArray();
			c.thisVehicle = Make<Vehicle>(v => v.isActive = true);
		});
		Func<bool[]> shown = () => Shown(cameras.Select(c => c.gameObject).ToArray());
		Frames();
		Assert.Equal(new[] { true, false, false }, shown());
		views.Change();
		Assert.Equal(new[] { false, true, false }, shown());
		views.Change();
		views.Change();
		Assert.Equal(new[] { true, false, false }, shown());

		// Once its vehicle is inactive, a change hides every view.
		views.thisVehicle.isActive = false;
		views.Change();
		Assert.Equal(new[] { false, false, false }, shown());
	}

	[Fact]
	public void ControlSwitcherStartsOnTheConfiguredControlAndWraps()
	{
		GameObject[] controls = Objs(3);
		ControlSwitcher switcher = Make<ControlSwitcher>(c => { c.controls = controls; c.currentControl = 2; });
		Frames();
		// With currentControl 2, the first frame shows index 1. Each switch moves one on, wrapping
		// from 2 to 0.
		Assert.Equal(new[] { false, true, false }, Shown(controls));
		switcher.SwitchControl();
		Assert.Equal(new[] { false, false, true }, Shown(controls));
		switcher.SwitchControl();
		Assert.Equal(new[] { true, false, false }, Shown(controls));
	}

	[Theory]
	[InlineData("Restart", 2)]
	[InlineData("Back", 1)]
	public void FallingIntoWaterOpensTheFailDialog(string button, int scene)
	{
		Ads();
		VehicalManager manager = Vehicles(1);
		failScript fail = Make<failScript>(f =>
		{
			f.vmgr = manager;
			f.restart = Make<DialogButton>();
			f.back = Make<DialogButton>();
		}, active: false);
		WaterTrigger water = Make<WaterTrigger>(w => w.lvlMgr = Make<LevelManager>(l => l.failDialog = fail.gameObject));

		// Only a Player-tagged collider fails the level.
		water.gameObject.SendMessage("OnTriggerEnter", Make<Collider>(tag: "Ice"));
		Assert.False(fail.gameObject.activeSelf);
		water.gameObject.SendMessage("OnTriggerEnter", Make<Collider>(tag: "Player"));
		Assert.True(fail.gameObject.activeSelf);
		Assert.False(Car(manager, 0).enabled);
		Assert.True(AdmobBanner.instance.showing && AdmobInterstitial.instance.showing);

		Frames();
		(button == "Restart" ? fail.restart : fail.back).gameObject.SendMessage("OnMouseDown", null);
		Assert.Equal(scene, Application.loadedLevel);
	}

	static WheelHitCheck ParkingVehicle(GameObject success)
	{
		return Make<WheelHitCheck>(w =>
		{
			w.parkingTime = 1;
			w.tagForHit = "Parking";
			w.timeBar = Obj(false);
			w.objectToEnale = success;
			for (int i = 0; i < 2; i++)
				Make<WheelCollider>().transform.SetParent(w.transform);
		});
	}

	static void Park(WheelHitCheck vehicle, Collider ground)
	{
		foreach (WheelCollider wheel in vehicle.transform.GetComponentsInChildren<WheelCollider>())
			wheel.ground = ground;
	}

	[Fact]
	public void ParkingLongEnoughOpensTheSuccessDialog()
	{
		GameObject success = Obj(false);
		WheelHitCheck vehicle = ParkingVehicle(success);
		Park(vehicle, Make<Collider>(tag: "Parking"));
		// parkingTime 1 at 0.25 s a frame: after one frame the bar is at 0.75. After four frames
		// (1.0 s) the dialog is still shut, and it opens on the fifth.
		Frames(1, 0.25f);
		Assert.True(vehicle.timeBar.activeSelf);
		Assert.Equal(0.75f, vehicle.timeBar.transform.localScale.x, 3);
		Frames(3, 0.25f);
		Assert.False(success.activeSelf);
		Frames(1, 0.25f);
		Assert.True(success.activeSelf);
	}

	[Fact]
	public void LeavingTheSpotResetsTheCountdown()
	{
		GameObject success = Obj(false);
		WheelHitCheck vehicle = ParkingVehicle(success);
		Collider spot = Make<Collider>(tag: "Parking");
		Park(vehicle, spot);
		Frames(2, 0.25f);
		vehicle.transform.GetComponentsInChildren<WheelCollider>()[1].ground = Make<Collider>(tag: "Road");
		// One wheel off the spot hides the bar and drops the time counted so far.
		Frames(1, 0.25f);
		Assert.False(vehicle.timeBar.activeSelf);
		Frames(4, 0.25f);
		Assert.False(success.activeSelf);

		Park(vehicle, spot);
		Frames(1, 0.25f);
		// Back on the spot the countdown starts over: 0.75 after one frame.
		Assert.Equal(0.75f, vehicle.timeBar.transform.localScale.x, 3);

		// Off the spot for a frame and back when the check of the earlier frame runs: not yet parked long enough.
		Park(vehicle, Make<Collider>(tag: "Road"));
		Frames(1, 0.25f);
		Park(vehicle, spot);
		Frames(3, 0.25f);
		Assert.False(success.activeSelf);
		Frames(2, 0.25f);
		Assert.True(success.activeSelf);
	}

	static successScript SuccessDialog(VehicalManager manager) => Make<successScript>(s =>
	{
		s.vmgr = manager;
		s.next = Make<DialogButton>();
		s.back = Make<DialogButton>();
	}, active: false);

	[Fact]
	public void CompletingTheHighestLevelUnlocksTheNextAndNextWraps()
	{
		Ads();
		VehicalManager manager = Vehicles(1);
		// Finishing the highest unlocked level moves the unlock to 4 and saves it under
		// keyForUnlockLevel.
		GameConstants.UnlockedLevelNumber = GameConstants.selectedLevelNumber = 3;
		successScript success = SuccessDialog(manager);
		success.gameObject.SetActive(true);
		Assert.Equal(4, GameConstants.UnlockedLevelNumber);
		Assert.Equal(4, PlayerPrefs.GetInt(GameConstants.keyForUnlockLevel));
		Assert.False(Car(manager, 0).enabled);
		Assert.True(AdmobBanner.instance.showing);

		Frames();
		PlayerPrefs.SetInt(GameConstants.keyForLevel, 4);
		success.next.gameObject.SendMessage("OnMouseDown", null);
		Assert.Equal(5, PlayerPrefs.GetInt(GameConstants.keyForLevel));
		PlayerPrefs.SetInt(GameConstants.keyForLevel, 10);
		success.next.gameObject.SendMessage("OnMouseDown", null);
		// Next adds one to the stored level, but 10 wraps to 1.
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForLevel));

		success.back.gameObject.SendMessage("OnMouseDown", null);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ReplayingALowerLevelUnlocksNothing()
	{
		Ads();
		GameConstants.UnlockedLevelNumber = 3;
		GameConstants.selectedLevelNumber = 2;
		SuccessDialog(Vehicles(1)).gameObject.SetActive(true);
		Assert.Equal(3, GameConstants.UnlockedLevelNumber);
		// 0 is the default of an unset pref, so nothing was saved.
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.keyForUnlockLevel));
	}

	[Fact]
	public void IceAreaBarShrinksPerBlockAndShowsTheNextArea()
	{
		SubObjectiveTrigger hud = Make<SubObjectiveTrigger>(h =>
		{
			h.areaText = Make<Text>();
			h.areaBar = Make<Image>();
		});
		RemoveIceObjective next = Make<RemoveIceObjective>(a => { a.TotalBlocks = 4; a.NumberOFBlockToRemove = 3; });
		RemoveIceObjective area = Make<RemoveIceObjective>(a =>
		{
			a.TotalBlocks = a.NumberOFBlockToRemove = 2;
			a.nextAreaName = "Area 2";
			a.next = next.gameObject;
		});
		Collider player = Make<Collider>(tag: "Player"), block = Make<Collider>(tag: "Ice");
		Func<float> bar = () => hud.areaBar.rectTransform.localScale.x;

		// Zeroed first so that entering can be seen to fill the bar.
		hud.areaBar.rectTransform.localScale = new Vector3(0, 1, 1);
		area.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(1, bar());
		area.gameObject.SendMessage("OnTriggerExit", block);
		// The bar is blocks left over total: 1 of 2 gives 0.5.
		Assert.Equal(0.5f, bar());
		area.gameObject.SendMessage("OnTriggerExit", player);
		// The player leaving removes no block.
		Assert.Equal(1, area.NumberOFBlockToRemove);
		area.gameObject.SendMessage("OnTriggerExit", block);
		Assert.Equal("Area 2", hud.areaText.text);
		// The HUD moves to the next area: 3 of 4 left gives 0.75.
		Assert.Equal(0.75f, bar());

		area.gameObject.SendMessage("OnTriggerExit", block);
		// A block leaving after the area is cleared keeps the count at 0, not below.
		Assert.Equal(0, area.NumberOFBlockToRemove);
	}

	[Fact]
	public void OnlyThePlayerSetsOffTheBlast()
	{
		BlastOnClollisionWithPlayer mine = Make<BlastOnClollisionWithPlayer>(b => { b.explosion = Obj(false); b.explosionCam = Obj(false); });
		mine.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Make<Collider>(tag: "Ice") });
		Assert.Equal(new[] { false, false }, Shown(new[] { mine.explosion, mine.explosionCam }));
		mine.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Make<Collider>(tag: "Player") });
		Assert.Equal(new[] { true, true }, Shown(new[] { mine.explosion, mine.explosionCam }));
	}

	[Fact]
	public void PausePanelShowsAndHidesTheAds()
	{
		Ads();
		GameObject pause = Make<PauseAdOnEnable>(active: false).gameObject;
		pause.SetActive(true);
		Assert.True(AdmobBanner.instance.showing && AdmobInterstitial.instance.showing);
		pause.SetActive(false);
		Assert.False(AdmobBanner.instance.showing);
	}

	[Fact]
	public void UIHelperButtonsDoTheirActions()
	{
		UIHelper ui = Make<UIHelper>();
		GameObject panel = Obj(false);
		ui.SetObjectActive(panel);
		Assert.True(panel.activeSelf);
		ui.setActiveFalse(panel);
		Assert.False(panel.activeSelf);
		Assert.Contains(AdNetwork.APP_STORE_URL, Logged(() => ui.OpenUrl(AdNetwork.rateUsLink())));
		Assert.Contains("Quit", Logged(ui.Exit_Game));
		ui.loadLevel("Garage");
		Assert.Equal("Garage", Application.loadedLevelName);
		ui.loadLevel(2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void WindowTiltsTowardThePointerWithinRange()
	{
		Screen.width = 200;
		Screen.height = 100;
		// The pointer is far right of the 200-wide screen. The tilt clamps at 5 degrees and covers
		// half the way in the first frame.
		Input.mousePosition = new Vector3(1000, 50, 0);
		Transform window = Make<TiltWindow>().transform;
		Frames();
		Assert.Equal(Quaternion.Euler(0, 2.5f, 0).y, window.localRotation.y, 4);
		Frames(100);
		Assert.Equal(Quaternion.Euler(0, 5, 0).y, window.localRotation.y, 4);
	}

	[Fact]
	public void TimedDisableHidesAfterEachShowing()
	{
		// Delay 1 at 0.1 s a frame: shown after 9 frames, hidden after 11. The second showing
		// checks that the timer restarts each time.
		GameObject shown = Make<TimedDisable>(t => t.delay = 1, active: false).gameObject;
		for (int i = 0; i < 2; i++)
		{
			shown.SetActive(true);
			Frames(9);
			Assert.True(shown.activeSelf);
			Frames(2);
			Assert.False(shown.activeSelf);
		}
	}

	[Fact]
	public void TestScriptLogsItsEvents()
	{
		TestScript script = null;
		string log = Logged(() =>
		{
			script = Make<TestScript>();
			Frames();
			script.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = Make<Collider>() });
			script.gameObject.SetActive(false);
		});
		Assert.Equal("Enable Start collided Object with cube isCollider Disable", string.Join(" ", log.Split('\n', StringSplitOptions.RemoveEmptyEntries)));
	}
}
