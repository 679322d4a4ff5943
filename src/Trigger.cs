/*
 * Deals damage on every physics step while a Player-tagged collider stays inside, and the counter
 * gate lets only one blood-image flash run at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Trigger : MonoBehaviour
{
    [SerializeField] GameObject Blood;

    int counter = 1;

    void Start()
    {        
    }
        

    void Update()
    {
        // Replaces the serialized reference each frame with the object named blood.
        Blood = GameObject.Find("blood");        
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameManger.Damage();

            // counter 1 means no flash is running; wait sets it back after 1.5 + 0.5 + 1 = 3
            // seconds.
            if(counter == 1)
            {
                counter = 0;
                StartCoroutine("wait");
            }

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            EnemyAi.health = false;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.5f);
        Image BloodPanel = Blood.GetComponent<Image>();
        Color color = BloodPanel.color;
        color.a = 0.5f;
        BloodPanel.color=color;
        
        yield return new WaitForSeconds(.5f);
        color.a = 0f;
        BloodPanel.color = color;
        yield return new WaitForSeconds(1f);
        counter = 1;
    }
}
