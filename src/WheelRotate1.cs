using UnityEngine;
using UnityEngine.UI;

public class WheelRotate1 : MonoBehaviour {
    public GameObject fan;
    public float speed=4000f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // speed is in degrees per second about local Z; 4000 is about 11 turns a second.
        fan.transform.Rotate( 0,0,speed* Time.deltaTime, Space.Self);
}	
}
