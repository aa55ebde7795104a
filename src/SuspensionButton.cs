/*
 * Raises the suspension travel of two wheel colliders while its GUITexture button is held: a touch
 * beginning on it shows the pressed texture and sets both to 2.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[RequireComponent(typeof(WheelCollider))]
public class SuspensionButton : MonoBehaviour {
    int touchCount;

     public Texture2D TurnRightTexture;
	 public Texture2D TurnRightNot;
	 public WheelCollider FrontLeftWheel;
	 public WheelCollider FrontRightWheel;
	
	void Update() {	
 
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
            
			
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
				touchCount++;
				guiTexture.texture = TurnRightTexture;
				FrontLeftWheel.suspensionDistance = 2f;
				FrontRightWheel.suspensionDistance = 2f;
			}
			else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				
				guiTexture.texture = TurnRightNot;
				FrontLeftWheel.suspensionDistance = 0.1f;//normal wheels travel
				FrontRightWheel.suspensionDistance = 0.1f;
			}
		}       
	}
}
