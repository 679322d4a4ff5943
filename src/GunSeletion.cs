/*
 * Drives a gun shop screen where the player browses four guns, buys three of them with coins and
 * converts cash or gold into coins. All balances and ownership flags live in PlayerPrefs. The
 * purchase and converter handlers write those keys, and Update reads them back every frame to
 * refresh the balance labels and to set the buy button, price, lock and unlock objects for
 * whichever gun panel is active. The four gun buttons decide which panel is active, so they steer
 * both what Update shows and what Buyguns charges. The animationStopped flag, set by the shop and
 * converter handlers, keeps the hunt animation off while those panels are in use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GunSeletion : MonoBehaviour {
    public GameObject M70;
    public GameObject Ms200;
    public GameObject SniperRifel;
    public GameObject Ax50;
    public GameObject Buybtn;
    public GameObject Gunprize;
    public GameObject Unlock;
    public GameObject Lock;
    public GameObject M70panel;
    public GameObject M200panel;
    public GameObject SniperRifelpanel;
    public GameObject Ax50panel;
    /// <summary>
    /// These balance mirrors are overwritten from PlayerPrefs on every Update. Other code can read
    /// them, but a value written to them is lost by the next frame.
    /// </summary>
    public static int Totalcoins;
    public static int Totalcash;
    public static int TotalGold;
    public GameObject UnabletoBuyPanel;
    public GameObject BuyCoinPanel;
    public GameObject BuyCashPanel;
    public GameObject BuyGoldPanel;
    public GameObject converterpanel;
    public GameObject sucessfullbuy;
    public GameObject Convertsucessfuly;
    int coin;
    int Totalcoin;
    bool m4bool;
    bool m5bool;
    bool sniperbool;
    bool ak47bool;
    bool shoogunbool;
    public Text gunsprizetext;
    public Text Totalcointext;
    public Text Totalcashtext;
    public Text Totalgoldtext;
    public GameObject Camera;
    public GameObject Pleasebuy;
    int counter;
    public AudioClip click;
    GameObject audioSource;
    GameObject letshunting;
    /// <summary>
    /// Static index of the owned gun last shown. Update sets 1 for the M200 panel, 2 for the sniper
    /// rifle, 3 for the Ax50 and 4 for the M70, but only when that gun counts as owned. Being
    /// static, it keeps its value across scene loads.
    /// </summary>
    public static int Guncounter;
    /// <summary>
    /// When true, Update keeps the hunt animator disabled. When false, the animator runs only while
    /// the buy button is hidden, which is when the shown gun is owned.
    /// </summary>
    bool animationStopped;
    public AudioSource Sound;
    public AudioSource Music;
    /// <summary>
    /// Assigned in Start, so Instance is null until this component has started, and a later-started
    /// copy replaces it.
    /// </summary>
    static GunSeletion instance;
    public static GunSeletion Instance
    {
        get { return instance; }
    }
    // Use this for initialization
    void Start () {
        instance = this;
        counter = 1;
        animationStopped = false;
        m4bool = false;
        m5bool = false;
        ak47bool = false;
        sniperbool = false;
        shoogunbool = false;
       

            // Both keys default to 1 when absent. Only 0 stops and only 1 plays, so any other
            // stored value leaves the source as the scene set it up. Null sources are skipped.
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
	void Update () {

        // Both lookups run every frame. Play_Sound uses the audioSource found here, so it needs at
        // least one Update to have run with an object named Click in the scene. Every branch below
        // dereferences letshunting, so an object tagged hunt with an Animator must exist.
        audioSource = GameObject.Find("Click");
        letshunting = GameObject.FindGameObjectWithTag("hunt");
        if (animationStopped == false)
        {
            // Buybtn's state here comes from the previous frame's panel checks further down, or
            // from the scene's initial state on the first frame.
            if (Buybtn.activeInHierarchy == false)
            {
                letshunting.GetComponent<Animator>().enabled = true;
                
            }
            else if (Buybtn.activeInHierarchy == true)
            {
                letshunting.GetComponent<Animator>().enabled = false;
            }

        }
        else
        {
            letshunting.GetComponent<Animator>().enabled = false;
        }
        
        // GetInt without a default returns 0 for a key that was never saved, so a fresh install
        // shows zero balances.
        Totalcoins = PlayerPrefs.GetInt("Totalcoin");
        Totalcash = PlayerPrefs.GetInt("Totalcash");
        TotalGold = PlayerPrefs.GetInt("Totalgold");
        
        Totalcointext.text = "" + Totalcoins.ToString();
        Totalcashtext.text = "" + Totalcash.ToString();
        Totalgoldtext.text = "" + TotalGold.ToString();
        // Each panel block writes the same shared Buybtn, Gunprize, Lock and Unlock objects, so
        // the gun buttons must leave exactly one panel active for the display to be consistent.
        if (M70panel.activeInHierarchy == true)
        {
            
            // Key M4 is this gun's ownership flag, and Buyguns sets it to 1. The price text 1000
            // must match the amount Buyguns deducts on this panel.
            if (PlayerPrefs.GetInt("M4") == 1)
            {
                Buybtn.SetActive(false);
                Lock.SetActive(false);
                Unlock.SetActive(true);
                Gunprize.SetActive(false);
                Guncounter = 4;

            }
            else
            {
                Buybtn.SetActive(true);
                Gunprize.SetActive(true);
                Lock.SetActive(true);
                Unlock.SetActive(false);
                gunsprizetext.text = "1000";
            }

        }
        if (SniperRifelpanel.activeInHierarchy == true)
        {

            // Key Sgun marks the sniper rifle as owned. Its displayed price, 3000, mirrors the
            // deduction in Buyguns.
            if (PlayerPrefs.GetInt("Sgun") == 1)
            {
                Buybtn.SetActive(false);
                Lock.SetActive(false);
                Unlock.SetActive(true);
                Gunprize.SetActive(false);
                Guncounter = 2;
            }
            else
            {
                Buybtn.SetActive(true);
                Gunprize.SetActive(true);
                Lock.SetActive(true);
                Unlock.SetActive(false);
                gunsprizetext.text = "3000";
            }


        }
        if (M200panel.activeInHierarchy == true)
        {

            // Key M200 marks this gun as owned. Its displayed price, 5000, mirrors the deduction
            // in Buyguns.
            if (PlayerPrefs.GetInt("M200") == 1)
            {
                Buybtn.SetActive(false);
                Gunprize.SetActive(false);
                Lock.SetActive(false);
                Unlock.SetActive(true);
                Guncounter = 1;
            }
            else
            {
                Buybtn.SetActive(true);
                Lock.SetActive(true);
                Unlock.SetActive(false);
                Gunprize.SetActive(true);
                gunsprizetext.text = "5000";
                        
            }

        }
        // The Ax50 has no ownership key or price and is always shown unlocked, so select never
        // blocks it.
        if (Ax50panel.activeInHierarchy == true)
        {
            Guncounter = 3;
            Unlock.SetActive(true);
            Buybtn.SetActive(false);
            Lock.SetActive(false);
            Gunprize.SetActive(false);

        }
    }

  /// <summary>
  /// Each of the four gun buttons activates exactly one gun model and its matching panel and hides
  /// the other three pairs. Update then reads the active panel to set the shop controls.
  /// </summary>
  public void M70btn()
  {
        M70.SetActive(true);
        Ms200.SetActive(false);
        SniperRifel.SetActive(false);
        Ax50.SetActive(false);
        M70panel.SetActive(true);
        M200panel.SetActive(false);
        SniperRifelpanel.SetActive(false);
        Ax50panel.SetActive(false);

    }
    public void M200btn()
    {
        M70.SetActive(false);
        Ms200.SetActive(true);
        SniperRifel.SetActive(false);
        Ax50.SetActive(false);
        M70panel.SetActive(false);
        M200panel.SetActive(true);
        SniperRifelpanel.SetActive(false);
        Ax50panel.SetActive(false);
    }
    public void Sniperriflebtn()
    {
        M70.SetActive(false);
        Ms200.SetActive(false);
        SniperRifel.SetActive(true);
        Ax50.SetActive(false);
        M70panel.SetActive(false);
        M200panel.SetActive(false);
        SniperRifelpanel.SetActive(true);
        Ax50panel.SetActive(false);
    }
    public void Ax50btn()
    {
        M70.SetActive(false);
        Ms200.SetActive(false);
        SniperRifel.SetActive(false);
        Ax50.SetActive(true);
        M70panel.SetActive(false);
        M200panel.SetActive(false);
        SniperRifelpanel.SetActive(false);
        Ax50panel.SetActive(true);
    }
   
    /// <summary>
    /// Charges coins for the gun whose panel is active, but only if that gun's key isn't already 1.
    /// An owned gun or the Ax50 panel therefore falls through every branch, and only the click and
    /// the animation stop happen. With enough coins the price is subtracted and the key set; for
    /// example, 1200 coins on the M70 panel leaves 200 and shows the success objects through wait.
    /// Otherwise the unable-to-buy panel opens and no balance changes.
    /// </summary>
    public void Buyguns()
    {
        print("oooooooooooo");
        animationStopped = true;
        Play_Sound();
        if (M70panel.activeInHierarchy == true && PlayerPrefs.GetInt("M4") != 1)
        {
            int coin = PlayerPrefs.GetInt("Totalcoin");
            // The check is >=, so a balance of exactly 1000 is enough and leaves 0.
            if (PlayerPrefs.GetInt("Totalcoin") >= 1000)
            {
                coin = coin - 1000;
                PlayerPrefs.SetInt("Totalcoin", coin);
                PlayerPrefs.SetInt("M4", 1);
                StartCoroutine("wait");

            }
            else
            {
                UnabletoBuyPanel.SetActive(true);
            }
        }
        else if (M200panel.activeInHierarchy == true && PlayerPrefs.GetInt("M200") != 1)
        {
            int coin = PlayerPrefs.GetInt("Totalcoin");
            if (PlayerPrefs.GetInt("Totalcoin") >= 5000)
            {
                coin = coin - 5000;
                PlayerPrefs.SetInt("Totalcoin", coin);
                PlayerPrefs.SetInt("M200", 1);
                StartCoroutine("wait");
            }
            else
            {
                UnabletoBuyPanel.SetActive(true);
            }

        }
        else if (SniperRifelpanel.activeInHierarchy == true && PlayerPrefs.GetInt("Sgun") != 1)
        {
            int coin = PlayerPrefs.GetInt("Totalcoin");
            if (PlayerPrefs.GetInt("Totalcoin") >= 3000)
            {
                coin = coin - 3000;
                PlayerPrefs.SetInt("Totalcoin", coin);
                PlayerPrefs.SetInt("Sgun", 1);
                StartCoroutine("wait");
            }
            else
            {
                UnabletoBuyPanel.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Lock is active only when Update found the shown gun unowned. In that case the please-buy
    /// prompt appears instead of the mission selection scene.
    /// </summary>
    public void select()
    {
        if(Lock.activeInHierarchy == true)
        {
            Pleasebuy.SetActive(true);
        }
        else
        {
            Application.LoadLevel("MissionSelection");

        }
         
    }
    public void Back()
    {
        Play_Sound();
        Application.LoadLevel("Menu");
        AdsManager.Instance.BackPress1();

    }

    
    /// <summary>
    /// Stops the hunt animation directly and through the flag, so Update keeps it off while the
    /// coin panel is open. It also closes the unable-to-buy panel this button may have been pressed
    /// from.
    /// </summary>
    public void buyCoin()
    {
        letshunting.GetComponent<Animator>().enabled = false;
        animationStopped = true;
        Play_Sound();
        BuyCoinPanel.SetActive(true);
        UnabletoBuyPanel.SetActive(false);
    }

    /// <summary>
    /// Also closes the please-buy prompt from select, so this handler can be reached from either
    /// prompt.
    /// </summary>
    public void buyCash()
    {
        BuyCashPanel.SetActive(true);
        UnabletoBuyPanel.SetActive(false);
        Pleasebuy.SetActive(false);
        print("pppppppppppppp");
        Play_Sound();
    }

    public void buyGold()
    {
        // Like buyCoin, sets the flag so Update keeps the hunt animator off while the gold panel
        // is open.
        animationStopped = true;
        letshunting.GetComponent<Animator>().enabled = false;
        Play_Sound();
        BuyGoldPanel.SetActive(true);
        UnabletoBuyPanel.SetActive(false);
    }

    /// <summary>
    /// Shared back button for all purchase and converter panels. It closes every one of them and
    /// clears animationStopped, so Update may run the hunt animation again.
    /// </summary>
    public void BackbuyCoin()
    {
        animationStopped = false;
        Play_Sound();
        BuyCoinPanel.SetActive(false);
        BuyGoldPanel.SetActive(false);
        BuyCashPanel.SetActive(false);
        converterpanel.SetActive(false);
        Pleasebuy.SetActive(false);
        AdsManager.Instance.BackPress1();

    }

    /// <summary>
    /// Converts the whole cash balance at 4 coins per unit and sets cash to 0; for example, 25 cash
    /// and 300 coins become 0 cash and 400 coins. A balance of 0 or less converts nothing and opens
    /// the buy-cash panel instead.
    /// </summary>
    public void CashToCoin()
    {
        letshunting.GetComponent<Animator>().enabled = false;
        Play_Sound();
        int cashamount = PlayerPrefs.GetInt("Totalcash");
        int coinamount = PlayerPrefs.GetInt("Totalcoin");
        if (cashamount > 0)
        {
            cashamount = cashamount * 4;
            coinamount = coinamount + cashamount;
            PlayerPrefs.SetInt("Totalcoin", coinamount);
            PlayerPrefs.SetInt("Totalcash", 0);
            converterpanel.SetActive(false);
            StartCoroutine("wait2");
        }
        else
        {
           BuyCashPanel.SetActive(true)   ;
            converterpanel.SetActive(false);
        }
        
    }

    /// <summary>
    /// Works like CashToCoin at 20 coins per gold; for example, 5 gold and 100 coins become 0 gold
    /// and 200 coins. With no gold, the buy-gold panel opens instead.
    /// </summary>
    public void GoldToCoin()
    {
        letshunting.GetComponent<Animator>().enabled = false;
        Play_Sound();
        int Goldamount = PlayerPrefs.GetInt("Totalgold");
        int coinamount = PlayerPrefs.GetInt("Totalcoin");
        if (Goldamount > 0)
        {

            Goldamount = Goldamount * 20;
            coinamount = coinamount + Goldamount;
            PlayerPrefs.SetInt("Totalcoin", coinamount);
            PlayerPrefs.SetInt("Totalgold", 0);
            converterpanel.SetActive(false);
            StartCoroutine("wait2");
        }
        else
        {
            BuyGoldPanel.SetActive(true);
            converterpanel.SetActive(false);
        }

    }

    /// <summary>
    /// Opening the converter sets animationStopped, and Converterback clears it again.
    /// </summary>
    public void Converter()
    {
        converterpanel.SetActive(true);
        animationStopped = true;
        Play_Sound();
    }

    public void Converterback()
    {
        converterpanel.SetActive(false);
        animationStopped = false;
        AdsManager.Instance.BackPress1();
        Play_Sound();
    }
    /// <summary>
    /// Started by name from Buyguns. It shows both success objects for two seconds of scaled time,
    /// then hides them and re-enables the hunt animator.
    /// </summary>
    IEnumerator wait()
    {
        sucessfullbuy.SetActive(true);
        Convertsucessfuly.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        sucessfullbuy.SetActive(false);
        Convertsucessfuly.SetActive(false);
        letshunting.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Started after a conversion. It shows only the conversion message for two seconds before
    /// re-enabling the animator.
    /// </summary>
    IEnumerator wait2()
    {
        Convertsucessfuly.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        Convertsucessfuly.SetActive(false);
        letshunting.GetComponent<Animator>().enabled = true;
    }

    

    public void WatchAdd()
    {
        // This handler changes no balance itself.
        AdsManager.Instance.Vunglerewarded();
        Play_Sound();

    }
    /// <summary>
    /// Plays the click clip on the AudioSource of the Click object found in Update, only when the
    /// sound preference is 1, which is also the default when the key is unset.
    /// </summary>
    public void Play_Sound()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
    }
}
