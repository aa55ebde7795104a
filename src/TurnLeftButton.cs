/*
 * Drives CarMain.AxisH from a GUITexture touch button: a touch beginning on it sets -1 and the
 * pressed texture, and a touch ending on it sets 0 and the idle texture. A finger lifted outside
 * the button leaves -1 in place.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class TurnLeftButton : MonoBehaviour {
  int touchCount;

  public Texture2D TurnLeftTexture;
  public Texture2D TurnLeftNot;


  
  void Update(){
    
 
    // Go through all touches, check whether any hit the button.
    for (int i = 0; i < Input.touchCount; i++) {
      Touch touch = Input.GetTouch(i);
     	 
// Change the texture when touched
       if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)  ) {
        
        touchCount++;
        guiTexture.texture = TurnLeftTexture;
		CarMain.AxisH = -1;
		
      }
	else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
		
		guiTexture.texture = TurnLeftNot;
	 
      CarMain.AxisH = 0;
	}
    }
    
  }
}
