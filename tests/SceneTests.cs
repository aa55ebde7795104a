using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The real scripts on a scene played by the stand-in's frame loop.
public class SceneTests {
	public SceneTests() {
		Engine.scene.Clear();
		Input.touches = new Touch[0];
		Time.deltaTime = 1 / 60f;
		CarMain.AxisH = 0;
		CarMain.AxisV = 0;
	}

	// The script on the GameObject that its field buttonField holds, its other GameObject, Transform and Texture2D fields
	// wired to new shown ones named after the field, those named in hidden hidden; a touch button covers the pixels 100 to 200 both ways.
	static MonoBehaviour Scene(Type script, string buttonField = "", string hidden = "") {
		// With the default buttonField of "", no field matches, so the script sits on an object
		// named "" that no field holds.
		GameObject button = new GameObject(buttonField);
		MonoBehaviour s = (MonoBehaviour)button.AddComponent(script);
		if (s.guiTexture != null)
			s.guiTexture.pixelInset = new Rect(100, 100, 100, 100);
		// GetFields gives only public fields, so private ones stay unset.
		foreach (FieldInfo field in script.GetFields())
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(s, new Texture2D { name = field.Name });
			else if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform)) {
				// The field named buttonField gets the script's own object, so hiding that button
				// also stops the script's Update and OnGUI.
				GameObject o = field.Name == buttonField ? button : new GameObject(field.Name);
				// An empty hidden splits to a single "", which matches no field, so every object
				// starts shown.
				o.SetActive(!hidden.Split(' ').Contains(field.Name));
				field.SetValue(s, field.FieldType == typeof(GameObject) ? o : o.transform);
			}
		return s;
	}

	static Transform Field(MonoBehaviour s, string name) {
		object value = s.GetType().GetField(name).GetValue(s);
		// Reads a Transform field directly or a GameObject field's transform; a field of another
		// type throws.
		return value as Transform ?? ((GameObject)value).transform;
	}

	static void Check(MonoBehaviour s, bool shown, string names) {
		foreach (string name in names.Split(' '))
			Assert.True(Field(s, name).gameObject.activeSelf == shown, name);
	}

	static void Touch(TouchPhase phase, float x, float y) {
		// Replaces every touch with finger 1 alone; nothing is carried over, so a finger held down
		// must be sent again, e.g. as Stationary.
		Input.touches = new[] { new Touch { fingerId = 1, phase = phase, position = new Vector2(x, y) } };
		Engine.Frame();
	}

	static void Click(float x, float y) {
		GUI.click = new Vector2(x, y);
		Engine.Frame();
	}

	[Fact]
	public void SteeringWheelTurnsTheFrontWheels() {
		MonoBehaviour wheel = Scene(typeof(SteeringWheel1));
		((SteeringWheel1)wheel).maximumAngle = 100;
		// Far from the wheel, so the drag leaves the angle at 0.
		Touch(TouchPhase.Began, 500, 303);
		Touch(TouchPhase.Moved, 400, 203);
		Assert.Equal(0, SteeringWheel1.GetAngle());
		// The wheel's centre is at (1077, 203) on the 1280x720 screen.
		Touch(TouchPhase.Began, 1077, 303);
		// 100 pixels above the centre, then 100 left of it: a quarter turn, read as 90.
		Touch(TouchPhase.Moved, 977, 203);
		Assert.Equal(90, SteeringWheel1.GetAngle(), 3);
		Assert.Equal(-40, Field(wheel, "FrontLeftWheel").localEulerAngles.y);
		Assert.Equal(-40, Field(wheel, "FrontRightWheel").localEulerAngles.y);
		// Straight below the centre, a half turn, yet the angle reads 100, the maximumAngle set
		// above.
		Touch(TouchPhase.Moved, 1077, 103);
		Assert.Equal(100, SteeringWheel1.GetAngle());
		Touch(TouchPhase.Ended, 1077, 103);
		// No touches for 40 frames, two thirds of a second, after which the wheel reads 0 again.
		Input.touches = new Touch[0];
		for (int frame = 0; frame < 40; frame++)
			Engine.Frame();
		Assert.Equal(0, SteeringWheel1.GetAngle());
		Assert.Equal(0, Field(wheel, "FrontLeftWheel").localEulerAngles.y);
		Assert.Equal(0, Field(wheel, "FrontRightWheel").localEulerAngles.y);
		Touch(TouchPhase.Began, 1077, 303);
		// To the right of the centre instead: -90, and the front wheels go to 40.
		Touch(TouchPhase.Moved, 1177, 203);
		Assert.Equal(-90, SteeringWheel1.GetAngle(), 3);
		Assert.Equal(40, Field(wheel, "FrontLeftWheel").localEulerAngles.y);
		Assert.Equal(40, Field(wheel, "FrontRightWheel").localEulerAngles.y);
	}

	[Fact]
	public void SuspensionButtonRaisesTheFrontWheels() {
		SuspensionButton button = (SuspensionButton)Scene(typeof(SuspensionButton));
		button.FrontLeftWheel = new GameObject("FrontLeftWheel").AddComponent<WheelCollider>();
		button.FrontRightWheel = new GameObject("FrontRightWheel").AddComponent<WheelCollider>();
		Touch(TouchPhase.Began, 150, 150);
		Assert.Equal(2, button.FrontLeftWheel.suspensionDistance);
		Assert.Equal(2, button.FrontRightWheel.suspensionDistance);
		Assert.Equal("TurnRightTexture", button.guiTexture.texture.name);
		Touch(TouchPhase.Stationary, 150, 150);
		// A new touch outside the button, at x 250, leaves it pressed: only Ended releases it.
		Touch(TouchPhase.Began, 250, 150);
		Assert.Equal(2, button.FrontLeftWheel.suspensionDistance);
		Assert.Equal("TurnRightTexture", button.guiTexture.texture.name);
		Touch(TouchPhase.Ended, 150, 150);
		Assert.Equal(0.1f, button.FrontLeftWheel.suspensionDistance);
		Assert.Equal(0.1f, button.FrontRightWheel.suspensionDistance);
		Assert.Equal("TurnRightNot", button.guiTexture.texture.name);
	}

	[Fact]
	public void NitroBoostButtonIsHiddenAfterFiveSeconds() {
		MonoBehaviour timer = Scene(typeof(TimeDelay));
		// 290 frames are about 4.83 s and the button is still shown; 20 more make about 5.17 s and
		// it is hidden.
		for (int frame = 0; frame < 290; frame++)
			Engine.Frame();
		Check(timer, true, "NitroBoostButton");
		for (int frame = 0; frame < 20; frame++)
			Engine.Frame();
		Check(timer, false, "NitroBoostButton");
	}

	[Fact]
	public void SwitchViewButtonShowsTheNextCameraView() {
		SwitchViewButton button = (SwitchViewButton)Scene(typeof(SwitchViewButton), "", "CamFreeViewScriptBus CamFreeViewScriptCar");
		button.MainCamera = new GameObject("Camera").AddComponent<CameraControl>();
		GameObject[] views = button.MainCamera.Views = new[] { new GameObject("View1"), new GameObject("View2") };
		views[1].SetActive(false);
		// x 50 is left of the button, so this touch changes nothing.
		Touch(TouchPhase.Began, 50, 150);
		Touch(TouchPhase.Ended, 50, 150);
		Assert.True(views[0].activeSelf);
		Check(button, false, "CamFreeViewScriptBus CamFreeViewScriptCar");
		Touch(TouchPhase.Began, 150, 150);
		Assert.False(views[0].activeSelf);
		Assert.True(views[1].activeSelf);
		Assert.Equal("SwitchViewPressed", button.guiTexture.texture.name);
		// Each Began counts as a press; with two views the second wraps back to the first.
		Touch(TouchPhase.Began, 150, 150);
		Assert.True(views[0].activeSelf);
		Assert.False(views[1].activeSelf);
		Touch(TouchPhase.Ended, 150, 150);
		Check(button, true, "CamFreeViewScriptBus CamFreeViewScriptCar");
		Assert.Equal("SwitchViewTexture", button.guiTexture.texture.name);
	}

	[Fact]
	public void AccelerateButtonSetsAxisV() {
		MonoBehaviour button = Scene(typeof(TestButtonImage));
		// y 50 is below the button: no press, so AxisV stays 0.
		Touch(TouchPhase.Began, 150, 50);
		Assert.Equal(0, CarMain.AxisV);
		Touch(TouchPhase.Began, 150, 150);
		Assert.Equal(1, CarMain.AxisV);
		Assert.Equal("TestNot", button.guiTexture.texture.name);
		Touch(TouchPhase.Ended, 150, 150);
		Assert.Equal("TestTexture", button.guiTexture.texture.name);
	}

	[Theory]
	[InlineData(typeof(TurnLeftButton), "TurnLeftTexture", "TurnLeftNot", -1)]
	[InlineData(typeof(TurnRightButton), "TurnRightTexture", "TurnRightNot", 1)]
	public void TurnButtonsTurnWhileHeld(Type script, string pressed, string notPressed, float axisH) {
		MonoBehaviour button = Scene(script);
		Touch(TouchPhase.Began, 150, 150);
		Touch(TouchPhase.Stationary, 150, 150);
		// A touch at x 250, outside the button, doesn't release it.
		Touch(TouchPhase.Began, 250, 150);
		Assert.Equal(pressed, button.guiTexture.texture.name);
		Assert.Equal(axisH, CarMain.AxisH);
		Touch(TouchPhase.Ended, 150, 150);
		Assert.Equal(notPressed, button.guiTexture.texture.name);
		Assert.Equal(0, CarMain.AxisH);
	}

	[Fact]
	public void FrontWheelTestButtonsTurnBothFrontWheels() {
		MonoBehaviour buttons = Scene(typeof(TurnLeftButtonGUI));
		// Click points are from the top left; 10, 10 hits no button.
		Click(10, 10);
		Assert.Equal(0, Field(buttons, "FrontLeftWheel").localEulerAngles.y);
		Click(650, 400);
		Assert.Equal(-40, Field(buttons, "FrontLeftWheel").localEulerAngles.y);
		Assert.Equal(-40, Field(buttons, "FrontRightWheel").localEulerAngles.y);
		Click(770, 400);
		Assert.Equal(40, Field(buttons, "FrontLeftWheel").localEulerAngles.y);
		Assert.Equal(40, Field(buttons, "FrontRightWheel").localEulerAngles.y);
	}

	// A click outside the button, or another key, changes nothing; a click on it, or the key r where x is -1,
	// shows and hides what it should and moves the player.
	[Theory]
	[InlineData(typeof(VehicleEnterCar), "EnterVehicleButton", 540, 260, "MyPlayer", "VehicleEnter",
		"MyVehicleCamera ExitVehicleButton Driver", "MyPlayer FpsControls MovePlayer EnterVehicleButton")]
	[InlineData(typeof(VehicleEnterF35), "EnterVehicleButtonF35", 540, 260, "MyPlayerF35", "cb",
		"MyVehicleCameraF35 ExitVehicleButtonF35 Driver VehicleEngineF35 ControlsF35", "MyPlayerF35 FpsControlsF35 MovePlayer EnterVehicleButtonF35")]
	[InlineData(typeof(VehicleExit), "ExitVehicleButton", 10, 10, "MyPlayer", "cc",
		"MyPlayer FpsControls MovePlayer", "MyVehicleCamera ExitVehicleButton Driver")]
	[InlineData(typeof(VehicleExitF35), "ExitVehicleButton", 10, 10, "MyPlayer", "VehicleExit",
		"MyPlayer FpsControls MovePlayer", "MyVehicleCamera ExitVehicleButton Driver VehicleEngine ControlsF35")]
	[InlineData(typeof(VehicleExit), "ExitVehicleButton", -1, 0, "MyPlayer", "cc",
		"MyPlayer FpsControls MovePlayer", "MyVehicleCamera ExitVehicleButton Driver")]
	[InlineData(typeof(VehicleExitF35), "ExitVehicleButton", -1, 0, "MyPlayer", "VehicleExit",
		"MyPlayer FpsControls MovePlayer", "MyVehicleCamera ExitVehicleButton Driver VehicleEngine ControlsF35")]
	public void VehicleButtonsClicked(Type script, string button, float x, float y, string player, string spot, string shown, string hidden) {
		// The fields that should end up shown start hidden; those in hidden start shown.
		MonoBehaviour s = Scene(script, button, shown);
		// A distinct spot, so the player's position afterwards shows it was moved there.
		Field(s, spot).position = new Vector3(1, 2, 3);
		if (x < 0)
			Input.keyDown = "x";
		// 250 pixels down and right of the button misses it; with x of -1 this clicks at 249, 250
		// with the key x down.
		Click(x + 250, y + 250);
		Check(s, false, shown);
		Check(s, true, hidden);
		if (x < 0)
			Input.keyDown = "r";
		else
			GUI.click = new Vector2(x, y);
		Engine.Frame();
		Check(s, true, shown);
		Check(s, false, hidden);
		Assert.Equal(new Vector3(1, 2, 3), Field(s, player).position);
	}

	// On the enter buttons the key r does part of what the button does; another key does nothing.
	[Theory]
	[InlineData(typeof(VehicleEnterCar), "EnterVehicleButton", "MyVehicleCamera", "MyPlayer FpsControls EnterVehicleButton")]
	[InlineData(typeof(VehicleEnterF35), "EnterVehicleButtonF35", "MyVehicleCameraF35 VehicleEngineF35", "MyPlayerF35 FpsControlsF35 EnterVehicleButtonF35")]
	public void VehicleButtonsKeyR(Type script, string button, string shown, string hidden) {
		MonoBehaviour s = Scene(script, button, shown);
		Input.keyDown = "x";
		Engine.Frame();
		Check(s, false, shown);
		Input.keyDown = "r";
		Engine.Frame();
		Check(s, true, shown);
		Check(s, false, hidden);
	}
}
