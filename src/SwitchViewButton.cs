/*
 * Works as a touch button on its GUITexture: a touch beginning over it calls MainCamera.Next and
 * shows the pressed texture, and a touch ending over it restores the normal texture.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class SwitchViewButton : MonoBehaviour {
  int touchCount;
  
  public Texture2D SwitchViewTexture;
  public Texture2D SwitchViewPressed;
 
	public CameraControl MainCamera;
	public GameObject CamFreeViewScriptBus;
	public GameObject CamFreeViewScriptCar;
 
  void Update(){
    
 
    // Go through all touches, check whether any hit the button.
    for (int i = 0; i < Input.touchCount; i++) {
      Touch touch = Input.GetTouch(i);
     	 
// Change the texture when touched
       if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)  ) {
        
		MainCamera.Next();
        touchCount++;
       	guiTexture.texture = SwitchViewPressed;
		
      }
	   else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)  ) {
        
		 // Both objects are activated on every release over the button; nothing here deactivates
		 // them again.
		 CamFreeViewScriptBus.gameObject.SetActive(true);
		CamFreeViewScriptCar.gameObject.SetActive(true);
       	guiTexture.texture = SwitchViewTexture;
		
      }
	   
	}
   
  }
}
