/*
 * Prints the raw accelerometer reading, scrolls the yol texture by the y tilt, and pushes the top
 * rigidbody with a force 30 times the x and y tilt.
 */
using UnityEngine;

public class GyroTest : MonoBehaviour {
    #region Inspector Variables
    [SerializeField]
    GameObject yol;
    [SerializeField]
    GameObject top;
    #endregion

    // Initialization
    void Start()
    {


    }

    // Executed each frame
    void Update()
    {
        guiText.text = " accel x : " + Input.acceleration.x + " - accel y :" + Input.acceleration.y + " - accel z :" + Input.acceleration.z;





        yol.renderer.material.mainTextureOffset -= Vector2.up * Time.deltaTime * Input.acceleration.y;
        top.rigidbody.AddForce(new Vector3(Input.acceleration.x * 30, 0, Input.acceleration.y * 30),ForceMode.Acceleration);
        
    }
}
