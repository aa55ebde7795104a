using UnityEngine;

public class CarMain : MonoBehaviour {
	public static float AxisH;
	public static float AxisV;
}
