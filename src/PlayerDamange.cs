using UnityEngine;

public class PlayerDamange : MonoBehaviour {

	[HideInInspector]
	public GameObject painFadeObj;

	public Texture2D painTexture;
	
	private Color PainColor = new Color(0.221f,0f,0f,0.44f);

	private float lastHealth = 1f;

	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
		// Every frame in which the player loses health spawns a copy that fades PainColor over 0.75 seconds.
		if (GameManger.health < lastHealth)
		{
			GameObject painObj = Instantiate(painFadeObj);
			painObj.GetComponent<PainFade>().FadeIn(PainColor, painTexture, 0.75f);
		}
		lastHealth = GameManger.health;
	}
}
