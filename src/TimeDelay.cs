/*
 * Counts down five seconds of frame time, then deactivates NitroBoostButton on every later frame.
 */
using UnityEngine;

public class TimeDelay : MonoBehaviour {
	
	public GameObject NitroBoostButton;
	
	float seconds;
	
	public TimeDelay(){
		seconds = 5;
		
	}
	
	// Update is called once per frame
	void Update (){
		
		seconds = seconds - 1 * Time.deltaTime;
		if (seconds <= 0){
			NitroBoostButton.gameObject.SetActive(false);
			
		}
	}
}
