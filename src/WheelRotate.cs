using UnityEngine;

public class WheelRotate : MonoBehaviour {
    public GameObject fan;
    public float speed = 4000f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // speed is in degrees per second, reversed, about local Y; 4000 is about 11 turns a
        // second.
        fan.transform.Rotate( 0,-speed*Time.deltaTime, 0, Space.Self);
	}
}
