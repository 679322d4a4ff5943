using UnityEngine;

public class Gun : MonoBehaviour {
	// The bullets left in the level.
	public static int Clip;
}
