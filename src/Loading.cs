/*
 * Waits two seconds and then five more, seven seconds of scaled time in total, after the scene
 * starts, then loads Menu.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
        StartCoroutine("MainMenu");
	}


    IEnumerator MainMenu()
    {
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(5.0f);
        Application.LoadLevel("Menu");
    }
}
