/*
 * Takes the player out of the F35 on a button click or R press: the engine, vehicle camera, exit
 * button, driver and ControlsF35 are deactivated, and the player, FPS controls and MovePlayer are
 * reactivated. The player is then moved to the VehicleExit transform. Both paths here run the same
 * steps.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VehicleExitF35 : MonoBehaviour {
	
	public int delay;
	
	public Transform MyPlayer;
	public GameObject MyVehicleCamera;
	public GameObject FpsControls;
	
	public GameObject PlayersHolder;
	
	public string ExitVehicleText;
	
	public GameObject ExitVehicleButton;
	
	public GameObject VehicleEngine;
	
	public Transform VehicleExit;
	
	public GameObject Driver;
	
	public GameObject ControlsF35;
	
	public GameObject MovePlayer;
	
	
	public int GuiHeight;
	public int GuiWidth;
	public int Button1Hor;
	public int Button1Ver;
	
	public VehicleExitF35() {
		
		delay = 4;
		ExitVehicleText = "Exit Vehicle";
		GuiHeight = 200;
		GuiWidth = 200;
		Button1Hor = 200;
		Button1Ver = 200;
	}
        // Use this for initialization
        void Start() {
        }
	
	void OnGUI () {
		
		// This uses the same corner as the car exit button, (w/10-200, h/10-200), which is
		// negative on common screen sizes with the defaults.
		if (GUI.Button (new Rect (Screen.width / 10 - Button1Hor,Screen.height / 10 - Button1Ver,GuiWidth,GuiHeight), ExitVehicleText)){
			VehicleEngine.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			
			MovePlayer.gameObject.SetActive(true);
			ControlsF35.gameObject.SetActive(false);
			
		
			// The this. prefix picks the Transform field, which shares its name with the
			// VehicleExit class.
			MyPlayer.position = this.VehicleExit.position;
		
			}

			
			
		if (Input.GetKeyDown("r")){
			VehicleEngine.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			ControlsF35.gameObject.SetActive(false);
			MyPlayer.position = this.VehicleExit.position;
		}
        }
}
