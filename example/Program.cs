// The start. Unity is not here, so this plays its part and no more: it builds the scene that
// Application.LoadLevel last asked for from the game's classes, sets their fields as the inspector
// would, runs the frames and gives the player's input.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static GameObject scene;

	static void Main()
	{
		// Indexed by Application.loadedLevel: 0 main menu, 1 garage, 2 level. Any other loaded
		// level at the start of a visit throws here.
		Action[] scenes = { MainMenu, Garage, Level };
		// With the loads the scenes make themselves, the four visits run menu, garage, level and
		// back to the menu.
		for (int visit = 0; visit < 4; visit++)
		{
			Console.WriteLine("== Scene " + Application.loadedLevel);
			// The scene stays inactive while it is built, so that the fields are set before Awake.
			scene = new GameObject("Scene");
			scene.SetActive(false);
			scenes[Application.loadedLevel]();
		}
	}

	/// <summary>
	/// Objects go under the current scene unless given a parent. While the scene is inactive they
	/// stay asleep whatever their own active flag says.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, params Type[] components)
	{
		GameObject made = new GameObject(name, components);
		made.transform.SetParent((parent ?? scene).transform);
		made.SetActive(active);
		return made;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			MonoBehaviour.RunFrame(seconds);
	}

	/// <summary>
	/// Activates the scene only after every field is set, then runs one frame before any input is
	/// given.
	/// </summary>
	static void Open()
	{
		scene.SetActive(true);
		Frames(1);
	}

	static void MainMenu()
	{
		SelectLevel select = Add<SelectLevel>("LevelSelect");
		select.levelButtons = new Button[4];
		select.levelButtonLockImages = new Image[4];
		for (int i = 0; i < 4; i++)
		{
			select.levelButtons[i] = Add<Button>("Level " + (i + 1));
			// Lock images pair with the buttons by index.
			select.levelButtonLockImages[i] = Add<Image>("Lock", select.levelButtons[i].gameObject);
		}
		select.lockDialouge = Make("LockDialog", active: false);
		select.loading = Make("Loading", active: false);
		Open();
		Console.WriteLine("Unlocked level " + GameConstants.UnlockedLevelNumber + ", locks shown: "
			+ Array.FindAll(select.levelButtonLockImages, l => l.gameObject.activeSelf).Length + " of 4");
		// The level after the highest unlocked one is locked, so this opens the lock dialog and
		// loads nothing.
		select.SelectLevelAction(GameConstants.UnlockedLevelNumber + 1);
		Console.WriteLine("Lock dialog open: " + select.lockDialouge.activeSelf);
		// An unlocked level loads: loadedLevel becomes 1, so the next visit builds the garage.
		select.SelectLevelAction(GameConstants.UnlockedLevelNumber);
		Console.WriteLine("Loading shown: " + select.loading.activeSelf);
	}

	static void Garage()
	{
		VehicleSelection showroom = Add<VehicleSelection>("Showroom");
		showroom.ac = Add<SmoothFollow>("Camera");
		// From the first spot, two right steps reach the last spot (index 2), which hides the
		// right arrow. The left step then makes the selected vehicle 1.
		showroom.vehcileLocationTransforms = new Transform[3];
		for (int i = 0; i < 3; i++)
			showroom.vehcileLocationTransforms[i] = Make("Spot " + (i + 1)).transform;
		showroom.leftButton = Make("Left");
		showroom.rightButton = Make("Right");
		UIHelper play = Add<UIHelper>("Play");
		Open();
		Action show = () => Console.WriteLine("Camera on " + showroom.ac.target.name + ", arrows shown: left "
			+ showroom.leftButton.activeSelf + ", right " + showroom.rightButton.activeSelf);
		show();
		showroom.RightButton();
		showroom.RightButton();
		show();
		showroom.LeftButton();
		show();
		// Makes the next visit build the level scene.
		play.loadLevel(2);
	}

	static void Level()
	{
		Add<AdmobBanner>("Banner");
		Add<AdmobInterstitial>("Interstitial");
		Collider parkingSpot = Add<Collider>("ParkingSpot");
		parkingSpot.gameObject.tag = "Parking";
		GameObject timeBar = Make("TimeBar");
		// Starts hidden; the parking check shows it, and showing it pauses the truck and may
		// unlock a level.
		successScript success = Make("SuccessDialog", active: false).AddComponent<successScript>();
		success.next = Add<DialogButton>("Next", success.gameObject);
		success.back = Add<DialogButton>("Back", success.gameObject);
		VehicalManager manager = Add<VehicalManager>("VehicleManager");
		manager.vehicles = new Vehicle[3];
		for (int i = 0; i < 3; i++)
			manager.vehicles[i] = Truck("Truck " + (i + 1), timeBar, success.gameObject);
		success.vmgr = manager;
		SubObjectiveTrigger hud = Add<SubObjectiveTrigger>("IceHud");
		hud.areaText = Add<Text>("AreaName", hud.gameObject);
		// The Image's rectTransform is read below, so the object is made with a RectTransform.
		hud.areaBar = Make("AreaBar", hud.gameObject, true, typeof(RectTransform)).AddComponent<Image>();
		// Each area starts with all its blocks left, so its bar starts full.
		RemoveIceObjective area = IceArea("Area 1", 3), nextArea = IceArea("Area 2", 4);
		area.nextAreaName = "Area 2";
		area.next = nextArea.gameObject;
		Open();

		Vehicle truck = manager.vehicles[GameConstants.SelectedVehicle];
		RCCCarControllerV2 car = truck.GetComponent<RCCCarControllerV2>();
		CameraViews views = truck.GetComponent<CameraViews>();
		Console.WriteLine("Driving " + truck.name + "; active trucks: "
			+ Array.FindAll(manager.vehicles, v => v.gameObject.activeSelf).Length);
		// The pedal takes effect on the next frame, so a frame runs before motorInput is read.
		truck.GetComponent<VehicleInputManager>().Accelrate(true);
		car.steerInput = 0.5f;
		Frames(1);
		Console.WriteLine("Motor input " + car.motorInput + ", steering wheel turned "
			+ truck.transform.GetComponentsInChildren<SteeringWheelRotation>()[0].steeringTransform.localEulerAngles.y + " degrees");
		views.Change();
		Console.WriteLine("View: " + Array.Find(views.views, v => v.gameObject.activeSelf).name);

		// The player has to enter the area first for the HUD to follow it.
		area.gameObject.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>());
		for (int i = 0; i < 3; i++)
			area.gameObject.SendMessage("OnTriggerExit", Add<Collider>("Ice block"));
		Console.WriteLine("Ice HUD shows " + hud.areaText.text + ", bar " + hud.areaBar.rectTransform.localScale.x);

		foreach (WheelCollider wheel in truck.transform.GetComponentsInChildren<WheelCollider>())
			wheel.ground = parkingSpot;
		// Six half-second frames give 3 seconds against a parkingTime of 2. The tests show the
		// dialog opens only on the frame after the time has fully run out.
		Frames(6, 0.5f);
		Console.WriteLine("Success dialog open: " + success.gameObject.activeSelf + ", truck paused: " + !car.enabled
			+ ", unlocked level " + GameConstants.UnlockedLevelNumber);
		success.next.gameObject.SendMessage("OnMouseDown", null);
		Console.WriteLine("Next level stored: " + PlayerPrefs.GetInt(GameConstants.keyForLevel));
		// Back loads level 0, so the last visit builds the main menu again.
		success.back.gameObject.SendMessage("OnMouseDown", null);
	}

	static Vehicle Truck(string name, GameObject timeBar, GameObject successDialog)
	{
		GameObject truck = Make(name);
		// The "Player" tag is what the water, ice and mine triggers react to.
		truck.tag = "Player";
		truck.AddComponent<Collider>();
		RCCCarControllerV2 car = truck.AddComponent<RCCCarControllerV2>();
		truck.AddComponent<VehicleInputManager>();
		CameraViews views = truck.AddComponent<CameraViews>();
		views.thisVehicle = truck.AddComponent<Vehicle>();
		views.views = new[] { Add<Camera>("Chase camera", truck), Add<Camera>("Cabin camera", truck) };
		SteeringWheelRotation steering = Add<SteeringWheelRotation>("Steering wheel", truck);
		steering.rcccnt = car;
		// The wheel rotates its own transform, so the angle is read back from the same object.
		steering.steeringTransform = steering.transform;
		WheelHitCheck parking = truck.AddComponent<WheelHitCheck>();
		parking.tagForHit = "Parking";
		parking.timeBar = timeBar;
		parking.objectToEnale = successDialog;
		parking.parkingTime = 2;
		// Wheels are children, where the parking check looks for them.
		for (int i = 0; i < 4; i++)
			Add<WheelCollider>("Wheel " + (i + 1), truck);
		return views.thisVehicle;
	}

	static RemoveIceObjective IceArea(string name, int blocks)
	{
		RemoveIceObjective area = Add<RemoveIceObjective>(name);
		area.TotalBlocks = blocks;
		area.NumberOFBlockToRemove = blocks;
		return area;
	}
}
