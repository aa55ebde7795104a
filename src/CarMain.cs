/*
 * Static input axes shared by every script that reads or sets them.
 */
using UnityEngine;

public class CarMain : MonoBehaviour {
	public static float AxisH; // -1 left, 0 straight, 1 right
	public static float AxisV;
}
