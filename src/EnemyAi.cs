/*
 * Holds only a static health flag, shared by every scene and script.
 */
using UnityEngine;

public class EnemyAi : MonoBehaviour {
	public static bool health;
}
