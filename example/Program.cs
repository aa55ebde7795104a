// The start: does Unity's part and no more. Builds the game's scene with the real scripts wired, plays it on the
// stand-in engine's 1280x720 screen at 60 frames a second, reading one frame a line from standard input, and prints
// what each line changed. With the argument f35 the player starts beside the F35 instead of the car.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Touches held between lines, by finger id: a touch line replaces that finger's entry, and
	/// Frame keeps or drops the rest.
	/// </summary>
	static Dictionary<int, Touch> fingers = new Dictionary<int, Touch>();
	static Transform player;
	static WheelCollider frontLeft, frontRight;

	public static void Main(string[] args) {
		// Numbers then read and print with a dot whatever the machine's locale, so "0.5" parses as
		// a half and 8.5 prints as 8.5, not 8,5.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// A fixed step: every Frame counts as 1/60 s, and wait turns seconds into frames with it.
		Time.deltaTime = 1 / 60f;
		Build(args.Contains("f35"));
		// Empty at first, so the first pass prints every key of the starting state.
		Dictionary<string, string> before = new Dictionary<string, string>();
		string line = "start";
		do {
			Console.WriteLine("> " + line);
			// The start line plays no frame and only prints the built scene; a line that can't be
			// read plays none either, so it prints no changes.
			if (line != "start" && !Play(line))
				Console.WriteLine("  can't read this line");
			Dictionary<string, string> after = State();
			// Except compares whole key-value pairs, so a key prints when it is new or its value
			// changed, and a key that disappears prints nothing; e.g. Player going from shown to
			// hidden prints "Player: hidden".
			foreach (KeyValuePair<string, string> change in after.Except(before))
				Console.WriteLine("  " + change.Key + ": " + change.Value);
			before = after;
		} while ((line = Console.ReadLine()) != null);
	}

	// Plays one line of input; false when it can't be read.
	static bool Play(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		// Runs of spaces give no empty words, so a blank line is zero words and plays one frame
		// with only the held touches.
		if (words.Length == 0)
			Frame();
		else if (words[0] == "touch" && words.Length == 5 && int.TryParse(words[1], out int finger)
			&& Enum.TryParse(words[2], true, out TouchPhase phase) && Enum.IsDefined(phase)
			&& float.TryParse(words[3], out x) && float.TryParse(words[4], out y)) {
			// Reached only when all five words parsed: Enum.TryParse ignores case, so began works,
			// and IsDefined refuses a number such as 7 that TryParse would take. E.g. touch 1
			// began 1077 303 puts finger 1 down at (1077, 303).
			fingers[finger] = new Touch { fingerId = finger, phase = phase, position = new Vector2(x, y) };
			Frame();
		}
		else if (words[0] == "click" && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y)) {
			// Pixels from the top left, unlike touches; Engine.Frame clears it after the frame, so
			// a click lasts one frame.
			GUI.click = new Vector2(x, y);
			Frame();
		}
		else if (words[0] == "key" && words.Length == 2) {
			// GetKeyDown compares the text as written, so R does not match r; cleared after the
			// frame.
			Input.keyDown = words[1];
			Frame();
		}
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out x)) {
			// Seconds to whole frames, rounded to the nearest: wait 5 plays 300 frames, wait 0.01
			// plays 1 since 0.6 rounds up, and a wait under half a frame or below zero plays none
			// yet still counts as read.
			for (int frames = (int)Math.Round(x / Time.deltaTime); frames > 0; frames--)
				Frame();
		}
		else
			return false;
		return true;
	}

	// One frame; a finger that has not ended or been cancelled stays on the screen, stationary.
	static void Frame() {
		// Copied into an array, so the loop below may remove entries from the dictionary; changing
		// a Dictionary while enumerating it would throw.
		Input.touches = fingers.Values.ToArray();
		Engine.Frame();
		// E.g. touch 1 began, then a blank line: the second frame sees finger 1 Stationary, not
		// Began again.
		foreach (Touch touch in Input.touches)
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				fingers.Remove(touch.fingerId);
			else
				fingers[touch.fingerId] = new Touch { fingerId = touch.fingerId, phase = TouchPhase.Stationary, position = touch.position };
	}

	/// <summary>
	/// One entry per scene object by name, hidden ones included; two objects of one name would
	/// share a key and the later one in the scene wins.
	/// </summary>
	static Dictionary<string, string> State() {
		Dictionary<string, string> state = new Dictionary<string, string>();
		foreach (GameObject o in Engine.scene) {
			state[o.name] = o.activeSelf ? "shown" : "hidden";
			if (o.GetComponent<GUITexture>() != null)
				state[o.name + " texture"] = o.GetComponent<GUITexture>().texture.name;
		}
		state["player position"] = player.position.ToString();
		// At most one decimal, so 89.97 prints 90.
		state["steering wheel angle"] = SteeringWheel1.GetAngle().ToString("0.#");
		state["front wheels turn"] = frontLeft.transform.localEulerAngles.y + " " + frontRight.transform.localEulerAngles.y;
		state["front suspension distance"] = frontLeft.suspensionDistance + " " + frontRight.suspensionDistance;
		state["CarMain.AxisH"] = CarMain.AxisH.ToString();
		state["CarMain.AxisV"] = CarMain.AxisV.ToString();
		return state;
	}

	/// <summary>
	/// Created hidden so that Engine.Frame skips the scripts on it until something shows it.
	/// </summary>
	static GameObject Hidden(string name) {
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static Transform Spot(string name, float x, float y, float z) {
		Transform spot = new GameObject(name).transform;
		spot.position = new Vector3(x, y, z);
		return spot;
	}

	// A touch button 120 pixels a side, from x, y on the screen (pixels from the bottom left), showing its texture not pressed.
	static T TouchButton<T>(string name, float x, float y, string notPressed) where T : MonoBehaviour {
		// E.g. TurnLeftButton at 20, 20 covers x and y from 20 up to but not including 140, since
		// Rect.Contains leaves out the far edges.
		T button = new GameObject(name).AddComponent<T>();
		button.guiTexture.pixelInset = new Rect(x, y, 120, 120);
		button.guiTexture.texture = Texture(notPressed);
		return button;
	}

	static Texture2D Texture(string name) {
		return new Texture2D { name = name };
	}

	/// <summary>
	/// Objects join Engine.scene as they are created, and each frame calls Start, Update and OnGUI
	/// on them in that order, so creation order decides which script runs first within each step.
	/// </summary>
	static void Build(bool f35) {
		player = new GameObject("Player").transform;
		GameObject fpsControls = new GameObject("FpsControls");
		GameObject movePlayer = new GameObject("MovePlayer");
		Transform carSeat = Spot("CarSeat", 10, 1, 0);
		Transform carExitSpot = Spot("CarExitSpot", 8, 0, 0);
		Transform f35Cockpit = Spot("F35Cockpit", 50, 2, 0);
		Transform f35ExitSpot = Spot("F35ExitSpot", 46, 0, 0);
		// The player starts on the chosen vehicle's exit spot: (8, 0, 0) for the car, (46, 0, 0)
		// for the F35.
		player.position = (f35 ? f35ExitSpot : carExitSpot).position;
		frontLeft = new GameObject("FrontLeftWheel").AddComponent<WheelCollider>();
		frontRight = new GameObject("FrontRightWheel").AddComponent<WheelCollider>();
		CameraControl vehicleCamera = Hidden("VehicleCamera").AddComponent<CameraControl>();
		// View 1 shown and view 2 hidden, matching CameraControl's index, which starts at 0.
		vehicleCamera.Views = new[] { new GameObject("CameraView1"), Hidden("CameraView2") };
		GameObject freeViewBus = Hidden("CamFreeViewBus");
		GameObject freeViewCar = Hidden("CamFreeViewCar");
		GameObject driver = Hidden("Driver");
		GameObject f35Engine = Hidden("F35Engine");
		GameObject f35Controls = Hidden("F35Controls");

		// The enter buttons sit on the same spot of the screen: only the near vehicle's is shown.
		VehicleEnterCar enterCar = new GameObject("CarEnterButton").AddComponent<VehicleEnterCar>();
		VehicleExit exitCar = Hidden("CarExitButton").AddComponent<VehicleExit>();
		VehicleEnterF35 enterF35 = new GameObject("F35EnterButton").AddComponent<VehicleEnterF35>();
		VehicleExitF35 exitF35 = Hidden("F35ExitButton").AddComponent<VehicleExitF35>();
		(f35 ? enterCar.gameObject : enterF35.gameObject).SetActive(false);
		enterCar.MyPlayer = player;
		enterCar.MyVehicleCamera = vehicleCamera.gameObject;
		enterCar.FpsControls = fpsControls;
		enterCar.EnterVehicleButton = enterCar.gameObject;
		enterCar.ExitVehicleButton = exitCar.gameObject;
		enterCar.Driver = driver;
		enterCar.VehicleEnter = carSeat;
		enterCar.MovePlayer = movePlayer;
		exitCar.MyPlayer = player;
		exitCar.MyVehicleCamera = vehicleCamera.gameObject;
		exitCar.FpsControls = fpsControls;
		exitCar.ExitVehicleButton = exitCar.gameObject;
		exitCar.cc = carExitSpot;
		exitCar.Driver = driver;
		exitCar.MovePlayer = movePlayer;
		enterF35.MyPlayerF35 = player;
		enterF35.MyVehicleCameraF35 = vehicleCamera.gameObject;
		enterF35.FpsControlsF35 = fpsControls;
		enterF35.EnterVehicleButtonF35 = enterF35.gameObject;
		enterF35.ExitVehicleButtonF35 = exitF35.gameObject;
		enterF35.VehicleEngineF35 = f35Engine;
		enterF35.Driver = driver;
		enterF35.cb = f35Cockpit;
		enterF35.ControlsF35 = f35Controls;
		enterF35.MovePlayer = movePlayer;
		exitF35.MyPlayer = player;
		exitF35.MyVehicleCamera = vehicleCamera.gameObject;
		exitF35.FpsControls = fpsControls;
		exitF35.ExitVehicleButton = exitF35.gameObject;
		exitF35.VehicleEngine = f35Engine;
		exitF35.VehicleExit = f35ExitSpot;
		exitF35.Driver = driver;
		exitF35.ControlsF35 = f35Controls;
		exitF35.MovePlayer = movePlayer;

		new GameObject("NitroTimer").AddComponent<TimeDelay>().NitroBoostButton = new GameObject("NitroBoostButton");
		SteeringWheel1 steeringWheel = new GameObject("SteeringWheel").AddComponent<SteeringWheel1>();
		steeringWheel.wheelTexture = Texture("wheelTexture");
		steeringWheel.FrontLeftWheel = frontLeft.transform;
		steeringWheel.FrontRightWheel = frontRight.transform;
		TurnLeftButtonGUI wheelTestButtons = new GameObject("WheelTestButtons").AddComponent<TurnLeftButtonGUI>();
		wheelTestButtons.FrontLeftWheel = frontLeft.transform;
		wheelTestButtons.FrontRightWheel = frontRight.transform;

		TurnLeftButton turnLeft = TouchButton<TurnLeftButton>("TurnLeftButton", 20, 20, "TurnLeftNot");
		// The not-pressed texture is the very object TouchButton already shows, so State prints
		// its name from the start.
		turnLeft.TurnLeftNot = turnLeft.guiTexture.texture;
		turnLeft.TurnLeftTexture = Texture("TurnLeftTexture");
		TurnRightButton turnRight = TouchButton<TurnRightButton>("TurnRightButton", 160, 20, "TurnRightNot");
		turnRight.TurnRightNot = turnRight.guiTexture.texture;
		turnRight.TurnRightTexture = Texture("TurnRightTexture");
		SuspensionButton suspension = TouchButton<SuspensionButton>("SuspensionButton", 20, 160, "TurnRightNot");
		suspension.TurnRightNot = suspension.guiTexture.texture;
		suspension.TurnRightTexture = Texture("TurnRightTexture");
		suspension.FrontLeftWheel = frontLeft;
		suspension.FrontRightWheel = frontRight;
		TestButtonImage accelerate = TouchButton<TestButtonImage>("AccelerateButton", 800, 20, "TestTexture");
		accelerate.TestTexture = accelerate.guiTexture.texture;
		accelerate.TestNot = Texture("TestNot");
		SwitchViewButton switchView = TouchButton<SwitchViewButton>("SwitchViewButton", 1140, 580, "SwitchViewTexture");
		switchView.SwitchViewTexture = switchView.guiTexture.texture;
		switchView.SwitchViewPressed = Texture("SwitchViewPressed");
		switchView.MainCamera = vehicleCamera;
		switchView.CamFreeViewScriptBus = freeViewBus;
		switchView.CamFreeViewScriptCar = freeViewCar;
	}
}
