using UnityEngine;
using UnityEngine.UI;

public class Move_Loading : MonoBehaviour {

    public float speed=-5f;
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
        // speed is in degrees per frame: -5 at 60 fps is -300 degrees a second.
        transform.Rotate(0, 0, speed);
	}
}
