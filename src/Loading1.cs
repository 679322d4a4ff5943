using UnityEngine;
using UnityEngine.UI;

public class Loading1 : MonoBehaviour {
    public Image img;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
	
	}
	
	// Update is called once per frame
	void Update () {

        img.fillAmount += 0.005f;
	
	}
}
