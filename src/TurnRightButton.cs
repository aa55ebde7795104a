/*
 * Drives CarMain.AxisH from a GUITexture touch button: a touch beginning on it sets 1 and the
 * pressed texture, and a touch ending on it sets 0 and the idle texture. A finger lifted outside
 * the button leaves 1 in place.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class TurnRightButton : MonoBehaviour {
  int touchCount;

  public Texture2D TurnRightTexture;
  public Texture2D TurnRightNot;


  
  void Update(){
    
 
    // Go through all touches, check whether any hit the button.
    for (int i = 0; i < Input.touchCount; i++) {
      Touch touch = Input.GetTouch(i);
     	 
// Change the texture when touched
       if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)  ) {
        
        touchCount++;
       	guiTexture.texture = TurnRightTexture;
		CarMain.AxisH = 1;
		
      }
	  else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
		  
      guiTexture.texture = TurnRightNot;
      CarMain.AxisH = 0;
      }
    }
  }
}
