/*
 * Moves the player into the car on a button click or R press: the player, FPS controls and enter
 * button are hidden, and the vehicle camera, exit button and driver are shown. Only the button
 * path also hides MovePlayer and moves the player to VehicleEnter.
 */
using UnityEngine;
/// <summary>
/// This makes OnGUI run in the editor too, so the button is also drawn outside play mode.
/// </summary>
[ExecuteInEditMode]
public class VehicleEnterCar : MonoBehaviour {

	public Transform MyPlayer;
	public GameObject MyVehicleCamera;
	public GameObject FpsControls;
	public string EnterVehicleText;
	public GameObject EnterVehicleButton;
	public GameObject ExitVehicleButton;
	public GameObject Driver;
	
	
	public Transform VehicleEnter;
	
	public GameObject MovePlayer;


	public int GuiHeight;
	public int GuiWidth;
	public int Button1Hor;
	public int Button1Ver;
	
	public VehicleEnterCar() {
		EnterVehicleText = "Enter Vehicle";
		GuiHeight = 200;
		GuiWidth = 200;
		Button1Hor = 200;
		Button1Ver = 200;
	}
        // Use this for initialization
        void Start() {
          
        }
	
	void OnGUI () {
		
		// With the defaults the rect is (w/2-200, h/2-200, 200, 200), putting its bottom-right
		// corner at the screen center.
		if (GUI.Button (new Rect (Screen.width / 2 - Button1Hor,Screen.height / 2 - Button1Ver,GuiWidth,GuiHeight), EnterVehicleText)){
			MyPlayer.gameObject.SetActive(false);
			FpsControls.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(true);
			EnterVehicleButton.gameObject.SetActive(false);
			ExitVehicleButton.gameObject.SetActive(true);
			Driver.gameObject.SetActive(true);
			
			MovePlayer.gameObject.SetActive(false);
			
			
		
		MyPlayer.transform.position = VehicleEnter.position;

			}
		// OnGUI runs for several events per frame, so this block can run more than once per press;
		// each run sets the same states.
		if (Input.GetKeyDown("r")){
			
			MyPlayer.gameObject.SetActive(false);
			FpsControls.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(true);
			EnterVehicleButton.gameObject.SetActive(false);
			
			ExitVehicleButton.gameObject.SetActive(true);
			Driver.gameObject.SetActive(true);
		}
        }
}
