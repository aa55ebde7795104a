/*
 * Tracks the shown camera view from index 0; Next throws when Views is empty or null.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
	public GameObject[] Views;
	int view;

	// Hide the view shown and show the next one, back to the first after the last
	public void Next(){
		Views[view].SetActive(false);
		view = (view + 1) % Views.Length;
		Views[view].SetActive(true);
	}
}
