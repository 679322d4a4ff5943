/*
 * Tints the screen and fades the tint out: FadeIn writes the colour into the texture, shows it
 * through a GUITexture added to painFadeObj, and starts DoFade, which lowers this object's
 * GUITexture alpha to zero and then destroys this object.
 */
using UnityEngine;
public class PainFade : MonoBehaviour
{
    [HideInInspector]
    public GameObject painFadeObj;
    
    public void FadeIn(Color color, Texture2D fadeTexture, float fadeLength)
    {
        fadeTexture.SetPixel(0, 0, color);
        fadeTexture.Apply();
        painFadeObj.layer = 14;
        painFadeObj.AddComponent<GUITexture>();
        // GUITexture positions are in viewport units, so 0.5, 0.5 is the screen centre.
        painFadeObj.transform.position = new Vector3(0.5f, 0.5f, 1000f);
        painFadeObj.GetComponent<GUITexture>().texture = fadeTexture;

        StartCoroutine(DoFade(fadeLength, true, color.a));
    }

    System.Collections.IEnumerator DoFade(float fadeLength, bool destroyTexture, float alpha)
    {
        Color tempColor = GetComponent<GUITexture>().color;
        tempColor.a = 0;
        GetComponent<GUITexture>().color = tempColor;
        alpha = Mathf.Clamp01(alpha);
        float time = 0;

        while (time < fadeLength)
        {
            time += Time.deltaTime;
            // InverseLerp goes from 1 to 0 as time rises; with fadeLength 0.75 and alpha 0.44,
            // time 0.375 gives 0.5 × 0.44 = 0.22.
            tempColor.a = Mathf.InverseLerp(fadeLength, 0, time) * alpha;
            GetComponent<GUITexture>().color = tempColor;
            yield return 0;
        }

        Destroy(gameObject);
    }
}
