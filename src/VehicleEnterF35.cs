/*
 * Moves the player into the F35 on a button click or R press: the engine object, ControlsF35,
 * vehicle camera, exit button and driver are activated, while the player, FPS controls and enter
 * button are hidden.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VehicleEnterF35 : MonoBehaviour {

	public Transform MyPlayerF35;
	public GameObject MyVehicleCameraF35;
	public GameObject FpsControlsF35;
	public string EnterVehicleTextF35;
	public GameObject EnterVehicleButtonF35;
	public GameObject ExitVehicleButtonF35;
	public GameObject VehicleEngineF35;
	public GameObject Driver;
	
	public Transform cb;
	
	public GameObject ControlsF35;
	
	public GameObject MovePlayer;


	public int GuiHeight;
	public int GuiWidth;
	public int Button1Hor;
	public int Button1Ver;
	
	public VehicleEnterF35() {
		EnterVehicleTextF35 = "Enter Vehicle";
		GuiHeight = 200;
		GuiWidth = 200;
		Button1Hor = 200;
		Button1Ver = 200;
	}
        // Use this for initialization
        void Start() {
          
        }
	
	void OnGUI () {
		
		// With the default offsets the rect's bottom-right corner sits at the screen center, e.g.
		// a rect starting at (760, 340) on 1920x1080.
		if (GUI.Button (new Rect (Screen.width / 2 - Button1Hor,Screen.height / 2 - Button1Ver,GuiWidth,GuiHeight), EnterVehicleTextF35)){
			VehicleEngineF35.gameObject.SetActive(true);
			MyPlayerF35.gameObject.SetActive(false);
			FpsControlsF35.gameObject.SetActive(false);
			MyVehicleCameraF35.gameObject.SetActive(true);
			EnterVehicleButtonF35.gameObject.SetActive(false);
			ExitVehicleButtonF35.gameObject.SetActive(true);
			Driver.gameObject.SetActive(true);	
			
			MovePlayer.gameObject.SetActive(false);
			
			ControlsF35.gameObject.SetActive(true);
		
		// Only the button path hides MovePlayer and moves the player to cb; the R path below
		// leaves both unchanged.
		MyPlayerF35.transform.position = cb.position;

			}

if (Input.GetKeyDown("r")){
			VehicleEngineF35.gameObject.SetActive(true);
			MyPlayerF35.gameObject.SetActive(false);
			FpsControlsF35.gameObject.SetActive(false);
			MyVehicleCameraF35.gameObject.SetActive(true);
			EnterVehicleButtonF35.gameObject.SetActive(false);
			
			ExitVehicleButtonF35.gameObject.SetActive(true);
			Driver.gameObject.SetActive(true);
			ControlsF35.gameObject.SetActive(true);
		}

			
        }
}
