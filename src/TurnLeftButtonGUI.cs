/*
 * Draws two immediate-mode test buttons that set the local yaw of both front-wheel transforms, the
 * first to -40 degrees and the second to 40.
 */
using UnityEngine;

public class TurnLeftButtonGUI : MonoBehaviour {
    public Transform FrontLeftWheel;

    public Transform FrontRightWheel;

   
    public string ButtonName;
    public string ButtonName2;

    /// <summary>
    /// These are only defaults; serialized Inspector values replace them when the component loads.
    /// </summary>
    public TurnLeftButtonGUI() {
         
		ButtonName = "LF";
        ButtonName2 = "RF";
    }

    void OnGUI(){

        
        // The button's top-left corner is the screen center, so on 1920x1080 it spans x 960 to
        // 1060.
        if (GUI.Button (new Rect (Screen.width / 2,Screen.height / 2, 100, 100), ButtonName)) {

            // Set the left hand wheel's turn amount to -40 degrees
            var leftAngles = FrontLeftWheel.localEulerAngles;
            leftAngles.y = -40;

            FrontLeftWheel.localEulerAngles = leftAngles;

            // Set the right hand wheel's turn amount to -40 degrees
            var rightAngles = FrontRightWheel.localEulerAngles;
            rightAngles.y = -40;

            FrontRightWheel.localEulerAngles = rightAngles;
        }

        // Shifted only 40 pixels, this 100-wide button spans x 1000 to 1100 on 1920x1080 and
        // overlaps the first by 60 pixels.
        if (GUI.Button (new Rect (Screen.width / 2 + 40,Screen.height / 2, 100, 100), ButtonName2)) {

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
}
