using UnityEngine;

public class PlayerDamange : MonoBehaviour {

	[HideInInspector]
	public GameObject painFadeObj;

	public Texture2D painTexture;
	
	private Color PainColor = new Color(0.221f,0f,0f,0.44f);

	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
		// Every frame spawns a copy that fades PainColor over 0.75 seconds.
		GameObject painObj = Instantiate(painFadeObj) as GameObject;
		painObj.GetComponent<PainFade>().FadeIn(PainColor, painTexture, 0.75f);
	}
}
