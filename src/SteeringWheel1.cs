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
						var camerasRenHorFL = FrontLeftWheel.localEulerAngles;
						var camerasRenHeight = 0;
						camerasRenHorFL.y = camerasRenHeight;
						FrontLeftWheel.localEulerAngles = camerasRenHorFL;
						
						// Set the front right wheel to its default angle
						var camerasRenHorFLw = FrontRightWheel.localEulerAngles;
						var camerasRenHeightw = 0;
						
						camerasRenHorFLw.y = camerasRenHeightw;
						FrontRightWheel.localEulerAngles = camerasRenHorFLw;
					}
				}
			}	
			var angle = Vector2.Angle(Vector2.up,newPos - wheelCenter);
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
				
				var temp = wheelFreeSpeed * Time.deltaTime;
				
				if(Mathf.Abs(temp) > Mathf.Abs(wheelAngle)){
					wheelAngle = 0;
					
					// Set the front left wheel to its default angle
						var camerasButtonFL = FrontLeftWheel.localEulerAngles;
						var camerasHeightFL = 0;
						camerasButtonFL.y = camerasHeightFL;
						FrontLeftWheel.localEulerAngles = camerasButtonFL;
						
						// Set the front right wheel to its default angle
						var camerasButtonFLR = FrontRightWheel.localEulerAngles;
						var camerasHeightFLR = 0;
						
						camerasButtonFLR.y = camerasHeightFLR;
						FrontRightWheel.localEulerAngles = camerasButtonFLR;	
					
					return;
				}
				
				if(wheelAngle > 0){
					wheelAngle -= temp;
				}
				else
				{
					wheelAngle += temp;
				}
			}
		}
				if(wheelAngle > 20f){
				// Set the left hand wheel's turn amount to -40 degrees
					var camerasButton2 = FrontLeftWheel.localEulerAngles;
					var camerasHeightButton2 = -40;
					camerasButton2.y = camerasHeightButton2;
					FrontLeftWheel.localEulerAngles = camerasButton2;
				
					// Set the right hand wheel's turn amount to -40 degrees
					var camerasButton = FrontRightWheel.localEulerAngles;
					var camerasHeightButton = -40;
					
					camerasButton.y = camerasHeightButton;
					FrontRightWheel.localEulerAngles = camerasButton;
		}
			
			
			if(wheelAngle < -20f){
				// Set the left hand wheel's turn amount to 40 degrees
					var camerasButton2w = FrontLeftWheel.localEulerAngles;
					var camerasHeightButton2w = 40;
					camerasButton2w.y = camerasHeightButton2w;
					FrontLeftWheel.localEulerAngles = camerasButton2w;
				
					// Set the right hand wheel's turn amount to 40 degrees
					var camerasButtonw = FrontRightWheel.localEulerAngles;
					var camerasHeightButtonw = 40;
					
					camerasButtonw.y = camerasHeightButtonw;
					FrontRightWheel.localEulerAngles = camerasButtonw;
				}
	}

	void OnGUI(){
		var oldMatrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(-wheelAngle ,wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition,wheelTexture);
		GUI.matrix = oldMatrix;
	}
}
