using UnityEngine;

public class TimeDelay : MonoBehaviour {
	
	public GameObject NitroBoostButton;
	
	int seconds;
	
	public TimeDelay(){
		seconds = 5;
		
	}
	
	// Use this for initialization
	void Start (){
		
		seconds = (int)(seconds - 1 * Time.deltaTime);
		if (seconds <= 0){
			NitroBoostButton.gameObject.SetActive(false);
			
		}
	}
}
