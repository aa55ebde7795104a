/*
 * Turns touch drags on an on-screen wheel texture into a steering angle kept in the static
 * wheelAngle, which GetAngle exposes and every instance shares. It also sets two front-wheel
 * transforms to fixed yaw angles from that angle. Update either follows the finger that grabbed
 * the wheel or, after release, eases the angle back to zero. OnGUI then draws the texture rotated
 * by the same angle.
 */
using UnityEngine;

public class SteeringWheel1 : MonoBehaviour {
	public float maximumAngle = 500f;
	public float wheelSize = 256f;
	public Vector2 deltaPivot = Vector2.zero;
	public float wheelFreeSpeed  = 200f;
	public Texture2D wheelTexture;
	public static float wheelAngle;
	private bool wheelBeingHeld;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private int touchId = -1;

	public Transform FrontLeftWheel;
	public Transform FrontRightWheel;

	void Start(){
		wheelBeingHeld = false;
		wheelPosition = new Rect(Screen.width - wheelSize - 75 ,
								 Screen.height - wheelSize-75,
								 wheelSize,
								 wheelSize);
		// wheelPosition is in GUI coordinates (top-left origin), but touches use a bottom-left
		// origin, so the center's y is flipped: wheelSize 256 on a 1920x1080 screen gives rect
		// (1589, 749) and center (1717, 203).
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f,
									Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;									
	}

	public static float GetAngle(){
		return wheelAngle;
	}

	void Update(){
		if(wheelBeingHeld){
			Vector2 newPos = default(Vector2);
			foreach(Touch touch in Input.touches){
				if(touch.fingerId == touchId) {
					newPos = touch.position;
					//Stop holding the wheel if we lift our finger or the touch is canceled
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
						wheelBeingHeld = false;
						
						// Set the front left wheel to its default angle
						var leftAngles = FrontLeftWheel.localEulerAngles;
						leftAngles.y = 0;
						FrontLeftWheel.localEulerAngles = leftAngles;
						
						// Set the front right wheel to its default angle
						var rightAngles = FrontRightWheel.localEulerAngles;
						
						rightAngles.y = 0;
						FrontRightWheel.localEulerAngles = rightAngles;
					}
				}
			}	
			// Vector2.Angle is unsigned (0 to 180 from straight up), so the finger's side of the
			// center picks the sign: on the right, moving from 30 to 50 degrees lowers wheelAngle
			// by 20; on the left, the same move raises it by 20.
			var angle = Vector2.Angle(Vector2.up,newPos - wheelCenter);
			// Within 20 pixels of the center no change is applied, but wheelTempAngle is still
			// updated below, so the next frame measures from here.
			if(Vector2.Distance(newPos,wheelCenter) > 20f){
				if(newPos.x > wheelCenter.x){
					wheelAngle -= (angle - wheelTempAngle);
				}
				else{
				wheelAngle += (angle - wheelTempAngle);
				}
				
				
				
			}
			if(wheelAngle > maximumAngle){
				wheelAngle = maximumAngle;
			}
			else if(wheelAngle < -maximumAngle){
				wheelAngle = -maximumAngle;
			}
			wheelTempAngle = angle;
		}
		else{
			foreach(Touch touchA in Input.touches){
				if (touchA.phase == TouchPhase.Began){
					if(wheelPosition.Contains(new Vector2(touchA.position.x,Screen.height - touchA.position.y))){
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up,touchA.position - wheelCenter);
						touchId = touchA.fingerId;
					}
				}
			}
			if(!Mathf.Approximately(0,wheelAngle)){
				
				var step = wheelFreeSpeed * Time.deltaTime;
				
				// If less than one step remains (e.g. 3 left with a step of 4, which is 200 at
				// 0.02 s per frame), the angle snaps to 0 instead of overshooting, and the return
				// skips the steering block below for this frame.
				if(Mathf.Abs(step) > Mathf.Abs(wheelAngle)){
					wheelAngle = 0;
					
					// Set the front left wheel to its default angle
						var leftAngles = FrontLeftWheel.localEulerAngles;
						leftAngles.y = 0;
						FrontLeftWheel.localEulerAngles = leftAngles;
						
						// Set the front right wheel to its default angle
						var rightAngles = FrontRightWheel.localEulerAngles;
						
						rightAngles.y = 0;
						FrontRightWheel.localEulerAngles = rightAngles;	
					
					return;
				}
				
				if(wheelAngle > 0){
					wheelAngle -= step;
				}
				else
				{
					wheelAngle += step;
				}
			}
		}
				// Beyond ±20 the front wheels get a fixed ±40 yaw; between those values they keep
				// their last yaw, which only the release and snap paths reset to 0.
				if(wheelAngle > 20f){
				// Set the left hand wheel's turn amount to -40 degrees
					var leftAngles = FrontLeftWheel.localEulerAngles;
					leftAngles.y = -40;
					FrontLeftWheel.localEulerAngles = leftAngles;
				
					// Set the right hand wheel's turn amount to -40 degrees
					var rightAngles = FrontRightWheel.localEulerAngles;
					
					rightAngles.y = -40;
					FrontRightWheel.localEulerAngles = rightAngles;
		}
			
			
			if(wheelAngle < -20f){
				// Set the left hand wheel's turn amount to 40 degrees
					var leftAngles = FrontLeftWheel.localEulerAngles;
					leftAngles.y = 40;
					FrontLeftWheel.localEulerAngles = leftAngles;
				
					// Set the right hand wheel's turn amount to 40 degrees
					var rightAngles = FrontRightWheel.localEulerAngles;
					
					rightAngles.y = 40;
					FrontRightWheel.localEulerAngles = rightAngles;
				}
	}

	void OnGUI(){
		var oldMatrix = GUI.matrix;
		// RotateAroundPivot changes GUI.matrix, so the saved matrix is restored after drawing to
		// leave later GUI calls unrotated.
		GUIUtility.RotateAroundPivot(-wheelAngle ,wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition,wheelTexture);
		GUI.matrix = oldMatrix;
	}
}
