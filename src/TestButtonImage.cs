/*
 * Sets CarMain.AxisV to 1 when a touch begins on its GUITexture; nothing here resets it.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class TestButtonImage : MonoBehaviour {
  int touchCount;

  public Texture2D TestTexture;
  public Texture2D TestNot;


  
  void Update () {
	
    // Go through all touches, check whether any hit the button.
    for (int i = 0; i < Input.touchCount; i++) {
      Touch touch = Input.GetTouch(i);
	  
	  
      
      // Change the texture when touched
	  
      
      
        
        if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)  ) {
			
			CarMain.AxisV = 1;
			
        touchCount++;
        guiTexture.texture = TestNot;
		
      }
	  else
    guiTexture.texture = TestNot;
      
		if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)  ) {
guiTexture.texture = TestTexture;
	  
	   
    }
      
    }
 
   
  }
 
}
