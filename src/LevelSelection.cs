/*
 * Runs a level-select screen of 30 levels spread over three pages, tracks which levels are
 * unlocked and starts the chosen level. Counter, from 0 to 2, picks the page. The arrow buttons
 * move it, and Update re-applies page and arrow visibility every frame unless the instruction
 * panel is up. Each level button stores its number in the static LevelNo and opens the instruction
 * panel; Go then shows the loading object, waits and loads one of three gameplay scenes chosen by
 * LevelNo. Unlock state comes from PlayerPrefs keys lv1 to lv29, each of which hides the lock
 * overlay of the following level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {
    public GameObject loading;
    /// <summary>
    /// Static, so it keeps its value across the scene load and loaded scenes can read it. Start
    /// resets it to 0, which no branch in gameplay accepts, so a level button must be pressed
    /// before Go loads a scene.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// Page index, kept within 0 to 2 by CounterLeft and CounterRight.
    /// </summary>
    int Counter;
    public GameObject LeftArrow;
    public GameObject RightArrow;
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;
    public GameObject Instruction;
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;
    public GameObject Text4;
    public GameObject Text5;
    public GameObject Text6;
    public GameObject Text7;
    public GameObject Text8;
    public GameObject Text9;
    public GameObject Text10;
    /// <summary>
    /// Lock overlays for levels 2 to 30. Level 1 has none, so it is always playable. Overlay lN is
    /// hidden when key lv(N-1) is 1.
    /// </summary>
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;
    public GameObject l5;
    public GameObject l6;
    public GameObject l7;
    public GameObject l8;
    public GameObject l9;
    public GameObject l10;
    public GameObject l11;
    public GameObject l12;
    public GameObject l13;
    public GameObject l14;
    public GameObject l15;
    public GameObject l16;
    public GameObject l17;
    public GameObject l18;
    public GameObject l19;
    public GameObject l20;
    public GameObject l21;
    public GameObject l22;
    public GameObject l23;
    public GameObject l24;
    public GameObject l25;
    public GameObject l26;
    public GameObject l27;
    public GameObject l28;
    public GameObject l29;
    public GameObject l30;
    public AudioSource Sound;
    public AudioSource Music;
    public AudioClip click;

    GameObject audioSource;
    static LevelSelection instance;
    /// <summary>
    /// Assigned in Start, so it is null until this component has started.
    /// </summary>
    public static LevelSelection Instance
    {
        get { return instance; }

    }
    // Use this for initialization
    void Start()
    {

        instance = this;
        // Time.timeScale persists across scene loads, so it is reset to 1 here. The WaitForSeconds
        // in gameplay runs on scaled time and would never finish at 0.
        Time.timeScale = 1;
        LevelNo = 0;
        Counter = 0;
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        Panel1.SetActive(true);
        // Counter was just set to 0, so this branch always runs. Update applies the same layout
        // again each frame.
        if (Counter == 0)
        {

            RightArrow.SetActive(true);
            LeftArrow.SetActive(false);
        }


        // Only a stored 0 stops and only 1 plays, and both keys default to 1. Null sources are
        // skipped.
        if (PlayerPrefs.GetInt("music", 1) == 0 && Music != null)
            Music.Stop();
        if (PlayerPrefs.GetInt("music", 1) == 1 && Music != null)
            Music.Play();
        if (PlayerPrefs.GetInt("sound", 1) == 0 && Sound != null)
            Sound.Stop();
        if (PlayerPrefs.GetInt("sound", 1) == 1 && Sound != null)
            Sound.Play();

    }

    // Update is called once per frame
    void Update()
    {
        // Play_Sound depends on this per-frame lookup of the object named Click.
        audioSource = GameObject.Find("Click");
        // The device back button also arrives as Escape, so it returns to the Menu scene too.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Menu");
            Play_Sound();
            AdsManager.Instance.BackPress1();
        }

        // Because the page layout is forced every frame, the level buttons hide pages only while
        // Instruction is active. Once Instruction closes, the page for Counter reappears on the
        // next frame.
        if (Counter == 0 && !Instruction.activeInHierarchy)
        {
            Panel1.SetActive(true);
            Panel2.SetActive(false);
            Panel3.SetActive(false);
            RightArrow.SetActive(true);
            LeftArrow.SetActive(false);


        }
        if (Counter == 1 && !Instruction.activeInHierarchy)
        {
            Panel2.SetActive(true);
            Panel1.SetActive(false);
            Panel3.SetActive(false);
            RightArrow.SetActive(true);
            LeftArrow.SetActive(true);

        }
        if (Counter == 2 && !Instruction.activeInHierarchy)
        {
            Panel3.SetActive(true);
            Panel1.SetActive(false);
            Panel2.SetActive(false);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(false);

        }



        // Each check only hides an overlay and none shows one, so unlocking is one-way within this
        // scene; for example, once lv5 is 1, l6 disappears. A missing key reads 0 and leaves the
        // overlay as the scene placed it.
        if (PlayerPrefs.GetInt("lv1") == 1)
        {
            l2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            l3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            l4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            l5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            l6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            l7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            l8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            l9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            l10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv10") == 1)
        {
            l11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv11") == 1)
        {
            l12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv12") == 1)
        {
            l13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv13") == 1)
        {
            l14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv14") == 1)
        {
            l15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv15") == 1)
        {
            l16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv16") == 1)
        {
            l17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv17") == 1)
        {
            l18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv18") == 1)
        {
            l19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv19") == 1)
        {
            l20.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv20") == 1)
        {
            l21.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv21") == 1)
        {
            l22.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv22") == 1)
        {
            l23.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv23") == 1)
        {
            l24.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv24") == 1)
        {
            l25.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv25") == 1)
        {
            l26.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv26") == 1)
        {
            l27.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv27") == 1)
        {
            l28.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv28") == 1)
        {
            l29.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv29") == 1)
        {
            l30.SetActive(false);
        }



    }

    /// <summary>
    /// Buttons lv1 to lv10 each show their own instruction text, Text1 to Text10. Each sets LevelNo
    /// to its number and hides the first two pages, and Update leaves the pages alone while
    /// Instruction is active.
    /// </summary>
    public void lv1()
    {
        Text1.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 1;
        Play_Sound();




    }
    public void lv2()
    {
        Text2.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 2;
        Play_Sound();




    }
    public void lv3()
    {
        Text3.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 3;
        Play_Sound();




    }
    public void lv4()
    {
        Text4.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 4;
        Play_Sound();




    }
    public void lv5()
    {
        Text5.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 5;
        Play_Sound();




    }
    public void lv6()
    {
        Text6.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 6;
        Play_Sound();




    }
    public void lv7()
    {
        Text7.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 7;
        Play_Sound();




    }
    public void lv8()
    {
        Text8.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 8;
        Play_Sound();




    }
    public void lv9()
    {
        Text9.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 9;
        Play_Sound();




    }
    public void lv10()
    {
        Text10.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 10;
        Play_Sound();




    }
    /// <summary>
    /// Buttons lv11 to lv20 reuse the texts of lv1 to lv10: level N shows Text(N-10), so lv14 shows
    /// Text4.
    /// </summary>
    public void lv11()
    {
        Text1.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 11;
        Play_Sound();




    }
    public void lv12()
    {
        Text2.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 12;
        Play_Sound();




    }
    public void lv13()
    {
        Text3.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 13;
        Play_Sound();




    }
    public void lv14()
    {
        Text4.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 14;
        Play_Sound();




    }
    public void lv15()
    {
        Text5.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 15;
        Play_Sound();




    }
    public void lv16()
    {
        Text6.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 16;
        Play_Sound();




    }
    public void lv17()
    {
        Text7.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 17;
        Play_Sound();




    }
    public void lv18()
    {
        Text8.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 18;
        Play_Sound();




    }
    public void lv19()
    {
        Text9.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 19;
        Play_Sound();




    }
    public void lv20()
    {
        Text10.SetActive(true);
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        LevelNo = 20;
        Play_Sound();




    }
    /// <summary>
    /// Buttons lv21 to lv30 show no instruction text and also hide Panel3, the page Update shows
    /// for Counter 2.
    /// </summary>
    public void lv21()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 21;
        Play_Sound();




    }
    public void lv22()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 22;
        Play_Sound();




    }
    public void lv23()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 23;
        Play_Sound();




    }
    public void lv24()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 24;
        Play_Sound();




    }
    public void lv25()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 25;
        Play_Sound();




    }
    public void lv26()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 26;
        Play_Sound();




    }
    public void lv27()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 27;
        Play_Sound();




    }
    public void lv28()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 28;
        Play_Sound();




    }
    public void lv29()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 29;
        Play_Sound();




    }
    public void lv30()
    {
        Instruction.SetActive(true);
        Panel1.SetActive(false);
        Panel2.SetActive(false);
        Panel3.SetActive(false);
        LevelNo = 30;
        Play_Sound();




    }

    public void Go()
    {
        // The ad calls are skipped when AdsManager.Instance is missing, and the gameplay coroutine
        // starts either way.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.ShowFacebookInterstitial();

        }
        StartCoroutine("gameplay");

    }

    public void back()
    {
        Application.LoadLevel("MissionSelection");
        Play_Sound();
        AdsManager.Instance.BackPress1();
    }
    /// <summary>
    /// Shows the loading object and waits five seconds of scaled time. It then picks the scene by
    /// LevelNo range: 1–10 loads GamePlay1, 11–20 loads GamePlay2 and 21–30 loads GamePlay3, so
    /// LevelNo 14 loads GamePlay2. Any other value, such as the 0 set in Start, loads nothing and
    /// the loading object stays up.
    /// </summary>
    IEnumerator gameplay()
    {
        loading.SetActive(true);
        yield return new WaitForSeconds(5.0f);
        
           
        if (LevelNo >= 1 && LevelNo <= 10)
        {
            Application.LoadLevel("GamePlay1");
        }
        if (LevelNo >= 11 && LevelNo <= 20)
        {
            Application.LoadLevel("GamePlay2");
        }
        if (LevelNo >= 21 && LevelNo <= 30)
        {
            Application.LoadLevel("GamePlay3");
        }
       
        
    }

    /// <summary>
    /// The arrows clamp Counter to 0–2: at 0 Left changes nothing, and at 2 Right changes nothing,
    /// though the click still plays. Update then shows the new page and hides the arrow at each
    /// end.
    /// </summary>
    public void CounterLeft()
    {
        Play_Sound();
        if (Counter > 0)
        {
            Counter = Counter - 1;
        }
    }

    public void CounterRight()
    {
        Play_Sound();
        if (Counter < 2)
        {
            Counter = Counter + 1;
        }
    }


    /// <summary>
    /// This and Add_CombatShooter each open a fixed store page URL and change no state here.
    /// </summary>
    public void Add_CounterWar()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniperwar");
    }


    public void Add_CombatShooter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.combatshooter");
    }

    /// <summary>
    /// Plays the click clip on the Click object found in Update, only when the sound preference is
    /// 1, which is the default when unset.
    /// </summary>
    public void Play_Sound()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
    }
}
