/*
 * Takes the player out of the vehicle on a button click or R press: the vehicle camera, exit
 * button and driver are hidden, and the player, FPS controls and MovePlayer are shown. The player
 * is then placed at cc. Both paths run the same steps, and the enter button is not reactivated
 * here.
 */
using UnityEngine;
[ExecuteInEditMode]
public class VehicleExit : MonoBehaviour {
	
	public int delay;
	
	public Transform MyPlayer;
	public GameObject MyVehicleCamera;
	public GameObject FpsControls;
	
	public GameObject PlayersHolder;
	
	public string ExitVehicleText;
	
	public GameObject ExitVehicleButton;
	
	
	public Transform cc;
	
	public GameObject Driver;
	
	public GameObject MovePlayer;
	
	
	public int GuiHeight;
	public int GuiWidth;
	public int Button1Hor;
	public int Button1Ver;
	
	public VehicleExit() {
		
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
		
		// Positions divide the screen by 10: with the default 200 offsets on 1920x1080 the rect
		// starts at (-8, -92), partly beyond the top-left edge.
		if (GUI.Button (new Rect (Screen.width / 10 - Button1Hor,Screen.height / 10 - Button1Ver,GuiWidth,GuiHeight), ExitVehicleText)){
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			MyPlayer.position = cc.position;
			}
		if (Input.GetKeyDown("r")){
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			MyPlayer.position = cc.position;
		}
        }
}
