/*
 * Runs a Unity racing scene with two sides: a car shop that spends a crystal balance stored in
 * PlayerPrefs, and a race that spawns rival cars, road pieces, obstacles and gold pickups and then
 * raises the speed over time. Play starts the yesil coroutine, which resets the shared static
 * flags, fills the track and starts three InvokeRepeating loops. Gameoverbas runs gameoverbekle,
 * which shows an interstitial ad, saves the high score, clears puan and returns to the menu. The
 * public static fields carry state between scripts, and this class also writes statics on
 * PlayerYapayZeka. Update rebuilds the labels and chooses the visible canvas from those flags and
 * PlayerPrefs every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using System;

public class KlonAnaKodlari : MonoBehaviour
{
    /// <summary>
    /// KYollar holds road prefabs picked at random for each of the three pieces, and KEngeller
    /// holds the prefabs Cogaltma scatters. KRally, KFormula and KMonster are the rival sets; yesil
    /// chooses one of them from the index of the selected car.
    /// </summary>
    public GameObject[] KYollar, KEngeller, KFormula, KMonster, KRally;
    /// <summary>
    /// Altin is the prefab CogaltmaElmas spawns, turned -90 degrees on x.
    /// </summary>
    public GameObject Altin;
    /// <summary>
    /// minz is the z of the last obstacle spawned. Cogaltma adds a random step between minuzaklik
    /// and maxuzaklik until minz reaches 6500. Starting from 150, one run gets between 43 (all
    /// steps 150) and 212 (all steps 30) obstacles.
    /// </summary>
    public float minz = 150, minuzaklik = 30, maxuzaklik = 150;
  
    /// <summary>
    /// These work like the obstacle fields but for gold. Starting at 800 with steps of 400 to 500,
    /// between 12 and 15 pickups are spawned before minze reaches 6500.
    /// </summary>
    public float minze = 800, minuzaklike = 400, maxuzaklike = 500;
    public Material[] skys;
    public int birinciyol, ikinciyol, ucuncuyol;
    /// <summary>
    /// These are the z positions of the three road pieces, about 2158.5 apart, so the pieces line
    /// up end to end.
    /// </summary>
    public float birinciyolkonum = 359.7f, ikinciyolkonum = 2518.5f, ucuncuyolkonum = 4677.0f;

    /// <summary>
    /// Static copies of inspector references, assigned in Awake, let other scripts reach these
    /// objects without a reference to this component.
    /// </summary>
    public static Image LoadingBarS;
    public Image LoadingBar;
    /// <summary>
    /// While MenuB is true, this flag makes Update show ArabaCanvas in place of the main menu.
    /// </summary>
    public static bool ArabaMenuB;

    public Animator KameraShake;
    public static Animator KameraShakeS;
    /// <summary>
    /// These are the six starting slots for rivals. They alternate between x = -3.84 and 3.84 and
    /// step back about 5 units on z each time.
    /// </summary>
    public Vector3 aracbir = new Vector3(-3.84f, 0.1186f, -0.42f),
             araciki = new Vector3(3.84f, 0.1186f, -5.19f),
             aracuc = new Vector3(-3.84f, 0.1186f, -10.13f),
             aracdort = new Vector3(3.84f, 0.1186f, -15.18f),
             aracbes = new Vector3(-3.84f, 0.1186f, -20.14f),
             aracalti = new Vector3(3.84f, 0.1186f, -25.18f);
    public static bool GameOverOluyor;
    public Text PuanYazisi, LevelYazisi, SuankiLevel, DigerLevel;
    /// <summary>
    /// puan is the score for the current run, shown every frame and compared with HighScore at game
    /// over. hiz starts at 99 + Level and is raised by hizlan.
    /// </summary>
    public static int puan;
    public static float hiz;

    public GameObject MenuCanvas, OyunCanvas, ArabaCanvas;
    public GameObject[] ArabalarP,TikIsaretleri,kristalResimleri,kristalYazilari;
    public Text KristalYazi;
    public Text BestScoreYazisi;
    public GameObject Yesilisik1, Yesilisik2;


    /// <summary>
    /// OyunBitti is true only for the 0.1 s window near the end of gameoverbekle. MenuGizleB hides
    /// the main menu during the start countdown while MenuB is still true.
    /// </summary>
    public static bool OyunBitti, MenuGizleB;
    public static bool MenuB = true;
    public static int sayac;
    public Text sayacT;
    public static Text sayacTS;
    void Awake()
    {
        
        // Awake fills the static mirrors, so scripts that read them must not run before this
        // component wakes.
        sayacTS = sayacT;
        // GetInt returns 0 for a missing key, so on a first launch Level starts at 1 and the speed
        // and labels begin from 1.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 1);
        }
       


       
            // Google Play Games is made the Social platform before sign-in. The sign-in result is
            // ignored here; each later leaderboard report checks Social.localUser.authenticated
            // itself.
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate((bool success) => {

            });
       

        LoadingBarS = LoadingBar;

        KameraShakeS = KameraShake;

        // The int overload of Random.Range excludes its upper bound, so only skybox 0 or 1 is
        // chosen. skys needs at least two entries.
        RenderSettings.skybox = skys[UnityEngine.Random.Range(0, 2)];
    }
    /// <summary>
    /// The car-menu button and its back button only flip ArabaMenuB; Update does the canvas
    /// switching on the next frame.
    /// </summary>
    public void ArabaMenuButton()
    {
        ArabaMenuB = true;
    }
    public void ArabaMenuGeri()
    {
        ArabaMenuB = false;
    }
    // KARARABANINBASSSS

    public void a1()
    {
        // Car 0 costs nothing, so it is selected without a purchase check.
        PlayerPrefs.SetInt("SeciliAraba", 0);
    }
    public void a2()
    {
        // Each buy method follows this pattern. An owned car is just selected. An unowned car
        // needs more than 99 crystals, which means at least 100. For example, 120 crystals buys
        // it, leaves 20, sets A2SatinAlindi to 1 and selects index 1. With 99 or fewer, nothing
        // changes. SeciliAraba is always one less than the method's number.
        if (PlayerPrefs.GetInt("A2SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A2SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 1);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 1);
        }
    }
    public void a3()
    {
        if (PlayerPrefs.GetInt("A3SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A3SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 2);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 2);
        }
    }
    public void a4()
    {
        if (PlayerPrefs.GetInt("A4SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A4SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 3);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 3);
        }
    }
    public void a5()
    {
        if (PlayerPrefs.GetInt("A5SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A5SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 4);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 4);
        }
    }
    public void a6()
    {
        if (PlayerPrefs.GetInt("A6SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A6SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 5);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 5);
        }
    }
    public void a7()
    {
        if (PlayerPrefs.GetInt("A7SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A7SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 6);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 6);
        }
    }
    public void a8()
    {
        if (PlayerPrefs.GetInt("A8SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 99)
            {
                PlayerPrefs.SetInt("A8SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 100);
                PlayerPrefs.SetInt("SeciliAraba", 7);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 7);
        }
    }
    // FORMULALARIN BASSSS
    public void a9()
    {
        // Cars a9 to a16 cost 250 each and select indexes 8 to 15, the range that gives KFormula
        // rivals in yesil.
        if (PlayerPrefs.GetInt("A9SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A9SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 8);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 8);
        }
    }
    public void a10()
    {
        if (PlayerPrefs.GetInt("A10SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A10SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 9);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 9);
        }
    }
    public void a11()
    {
        if (PlayerPrefs.GetInt("A11SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A11SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 10);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 10);
        }
    }
    public void a12()
    {
        if (PlayerPrefs.GetInt("A12SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A12SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 11);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 11);
        }
    }
    public void a13()
    {
        if (PlayerPrefs.GetInt("A13SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A13SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 12);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 12);
        }
    }
    public void a14()
    {
        if (PlayerPrefs.GetInt("A14SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A14SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 13);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 13);
        }
    }
    public void a15()
    {
        if (PlayerPrefs.GetInt("A15SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A15SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 14);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 14);
        }
    }
    public void a16()
    {
        if (PlayerPrefs.GetInt("A16SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 249)
            {
                PlayerPrefs.SetInt("A16SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 250);
                PlayerPrefs.SetInt("SeciliAraba", 15);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 15);
        }
    }
    public void a17()
    {
        if (PlayerPrefs.GetInt("A17SatinAlindi") == 0)
        {
            // Cars a17 to a24 cost 500 each and select indexes 16 to 23. These fall into the
            // KMonster branch in yesil.
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A17SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 16);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 16);
        }
    }
    public void a18()
    {
        if (PlayerPrefs.GetInt("A18SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A18SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 17);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 17);
        }
    }
    public void Gameoverbas()
    {
        // Only starts the coroutine, so the caller returns before the ad delay and the state
        // reset.
        StartCoroutine(gameoverbekle());
    }
    IEnumerator gameoverbekle()
    {
        // The interstitial is requested first. The 0.5 s wait then delays the return to the menu.
        ReklamScript.InsterstitialGoster();
        yield return new WaitForSeconds(0.5f);
        // These flags switch back to the menu side: MenuB true with MenuGizleB false makes Update
        // show MenuCanvas again.
        OyunBitti = true;
        GameOverOluyor = false;
        MenuB = true;
        MenuGizleB = false;
        PlayerYapayZeka.GameOverCanvasS.SetActive(false);
        // The player's car is put back at its stored start position so the next run begins there.
        PlayerYapayZeka.arabaanaS.transform.position = PlayerYapayZeka.baslangicS;


  
            // Only a strictly higher score replaces HighScore; a tie leaves it unchanged. The
            // leaderboard is sent the stored value only when signed in.
            if (PlayerPrefs.GetInt("HighScore") < puan)
            {
                PlayerPrefs.SetInt("HighScore", puan);
                if (Social.localUser.authenticated)
                {
                    Social.ReportScore(PlayerPrefs.GetInt("HighScore"), "YOUR_HIGHSCORE_LEADERBOARD_ID", (bool success) => {
                        if (success)
                        {
                            Debug.Log("Update Score Success");
                        }
                        else
                        {
                            Debug.Log("Update Score Fail");
                        }
                    });
                }
            }
        
       

        // puan is cleared only after the high-score comparison. Clearing it earlier would mean no
        // run could ever set a record.
        puan = 0;
        // OyunBitti stays true for about 0.1 s, so scripts that poll it get a short window to
        // react to the end of the game.
        yield return new WaitForSeconds(0.1f);


        OyunBitti = false;

       


    }
    public void a19()
    {
        if (PlayerPrefs.GetInt("A19SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A19SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 18);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 18);
        }
    }
    public void a20()
    {
        if (PlayerPrefs.GetInt("A20SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A20SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 19);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 19);
        }
    }
    public void a21()
    {
        if (PlayerPrefs.GetInt("A21SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A21SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 20);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 20);
        }
    }
    public void a22()
    {
        if (PlayerPrefs.GetInt("A22SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A22SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 21);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 21);
        }
    }
    public void a23()
    {
        if (PlayerPrefs.GetInt("A23SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A23SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 22);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 22);
        }
    }
    public void a24()
    {
        if (PlayerPrefs.GetInt("A24SatinAlindi") == 0)
        {
            if (PlayerPrefs.GetInt("Kristal") > 499)
            {
                PlayerPrefs.SetInt("A24SatinAlindi", 1);
                PlayerPrefs.SetInt("Kristal", PlayerPrefs.GetInt("Kristal") - 500);
                PlayerPrefs.SetInt("SeciliAraba", 23);
            }
        }
        else
        {
            PlayerPrefs.SetInt("SeciliAraba", 23);
        }
    }


    IEnumerator yesil()
    {
        // Resets the per-run flags and the counter before anything is spawned, so a run started
        // after a game over begins from a clean state.
        MenuGizleB = true;
        sayac = 0;
        OyunBitti = false;
        GameOverOluyor = false;
        PlayerYapayZeka.Reklamizlendi = false;
        // Cancels every Invoke on this component, so the spawn and speed loops from a previous run
        // do not pile up with the new ones started below.
        CancelInvoke();
        PlayerYapayZeka.yavaslab = true;
        
            if (Social.localUser.authenticated)
            {
                // The current Level is reported to the level leaderboard, but only when the player
                // is signed in.
                Social.ReportScore(PlayerPrefs.GetInt("Level"), "YOUR_LEVEL_LEADERBOARD_ID", (bool success) => {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }
        
        // The spawn cursors go back to their start values. Without this, both would still be at or
        // above 6500 from the last run, and neither spawner would place anything.
        minze = 800;
        minz = 150;
        // The starting speed rises with Level. For example, at Level 3 hiz starts at 102, and
        // hizlan adds 1 every 0.4 s, about 127 after ten seconds.
        hiz = 99 + PlayerPrefs.GetInt("Level");
        // The int overload of Random.Range excludes its upper bound, so model1..model6 fall in 0-7.
        // KRally, KFormula and KMonster each need at least 8 entries or the indexing throws.
        int model1 = UnityEngine.Random.Range(0, 8);

        int model2 = UnityEngine.Random.Range(0, 8);

        int model3 = UnityEngine.Random.Range(0, 8);

        int model4 = UnityEngine.Random.Range(0, 8);

        int model5 = UnityEngine.Random.Range(0, 8);

        int model6 = UnityEngine.Random.Range(0, 8);

        // The rival set follows the selected car: indexes 0 to 7 use KRally, 8 to 15 use KFormula,
        // and anything else uses KMonster.
        if (PlayerPrefs.GetInt("SeciliAraba") < 8)
        {
            GameObject rakip1 = Instantiate(KRally[model1], aracbir, Quaternion.Euler(0, 0, 0));
            GameObject rakip2 = Instantiate(KRally[model2], araciki, Quaternion.Euler(0, 0, 0));
            GameObject rakip3 = Instantiate(KRally[model3], aracuc, Quaternion.Euler(0, 0, 0));
            GameObject rakip4 = Instantiate(KRally[model4], aracdort, Quaternion.Euler(0, 0, 0));
            GameObject rakip5 = Instantiate(KRally[model5], aracbes, Quaternion.Euler(0, 0, 0));
            GameObject rakip6 = Instantiate(KRally[model6], aracalti, Quaternion.Euler(0, 0, 0));
            // Each rival is named after its slot, whichever model was drawn, so the names stay the
            // same from run to run.
            rakip1.name = "bir";
            rakip2.name = "iki";
            rakip3.name = "uc";
            rakip4.name = "dort";
            rakip5.name = "bes";
            rakip6.name = "alti";
        }
        else if (PlayerPrefs.GetInt("SeciliAraba") > 7 && PlayerPrefs.GetInt("SeciliAraba") < 16)
        {
            GameObject rakip1 = Instantiate(KFormula[model1], aracbir, Quaternion.Euler(0, 0, 0));
            GameObject rakip2 = Instantiate(KFormula[model2], araciki, Quaternion.Euler(0, 0, 0));
            GameObject rakip3 = Instantiate(KFormula[model3], aracuc, Quaternion.Euler(0, 0, 0));
            GameObject rakip4 = Instantiate(KFormula[model4], aracdort, Quaternion.Euler(0, 0, 0));
            GameObject rakip5 = Instantiate(KFormula[model5], aracbes, Quaternion.Euler(0, 0, 0));
            GameObject rakip6 = Instantiate(KFormula[model6], aracalti, Quaternion.Euler(0, 0, 0));
            rakip1.name = "bir";
            rakip2.name = "iki";
            rakip3.name = "uc";
            rakip4.name = "dort";
            rakip5.name = "bes";
            rakip6.name = "alti";
        }
        else
        {
            GameObject rakip1 = Instantiate(KMonster[model1], aracbir, Quaternion.Euler(0, 0, 0));
            GameObject rakip2 = Instantiate(KMonster[model2], araciki, Quaternion.Euler(0, 0, 0));
            GameObject rakip3 = Instantiate(KMonster[model3], aracuc, Quaternion.Euler(0, 0, 0));
            GameObject rakip4 = Instantiate(KMonster[model4], aracdort, Quaternion.Euler(0, 0, 0));
            GameObject rakip5 = Instantiate(KMonster[model5], aracbes, Quaternion.Euler(0, 0, 0));
            GameObject rakip6 = Instantiate(KMonster[model6], aracalti, Quaternion.Euler(0, 0, 0));
            rakip1.name = "bir";
            rakip2.name = "iki";
            rakip3.name = "uc";
            rakip4.name = "dort";
            rakip5.name = "bes";
            rakip6.name = "alti";
        }



        // Each road piece is drawn on its own, so the same prefab can appear more than once.
        // KYollar must not be empty.
        birinciyol = UnityEngine.Random.Range(0, KYollar.Length);
        ikinciyol = UnityEngine.Random.Range(0, KYollar.Length);
        ucuncuyol = UnityEngine.Random.Range(0, KYollar.Length);


        Instantiate(KYollar[birinciyol], new Vector3(0, 0, birinciyolkonum), Quaternion.Euler(0, 0, 0));
        Instantiate(KYollar[ikinciyol], new Vector3(0, 0, ikinciyolkonum), Quaternion.Euler(0, 0, 0));
        Instantiate(KYollar[ucuncuyol], new Vector3(0, 0, ucuncuyolkonum), Quaternion.Euler(0, 0, 0));

        // The spawners tick every 0.2 s and the speed every 0.4 s, starting right away. The track
        // fills up while the countdown lights are still running.
        InvokeRepeating("Cogaltma", 0, 0.2f);
        InvokeRepeating("CogaltmaElmas", 0, 0.2f);
        InvokeRepeating("hizlan", 0, 0.4f);
        // In the countdown, the first light comes on at 1 s. At 2 s the second light comes on and
        // MenuB turns false, so Update switches to OyunCanvas. Both lights go off at 5 s.
        yield return new WaitForSeconds(1f);
        Yesilisik1.SetActive(true);
        yield return new WaitForSeconds(1f);
        Yesilisik2.SetActive(true);
        MenuB = false;
        yield return new WaitForSeconds(3f);
        Yesilisik1.SetActive(false);
        Yesilisik2.SetActive(false);

    }

    public void Play()
    {
        // Entry point for the play button. Each press starts a new run coroutine.
        StartCoroutine(yesil());
    }

    public void hizlan()
    {
        // Called by InvokeRepeating, so hiz climbs by 2.5 per second until CancelInvoke runs at
        // the next Play.
        hiz++;
    }
    
    public void CogaltmaElmas()
    {
        // Each tick first advances the cursor and then spawns at the new z, between x -5 and 5 and
        // 1.5 above the road. Once the cursor passes 6500, later ticks do nothing.
        if (minze < 6500)
        {
            minze += UnityEngine.Random.Range(minuzaklike, maxuzaklike);
            Instantiate(Altin, new Vector3(UnityEngine.Random.Range(-5f, 5f), 1.5f, minze), Quaternion.Euler(-90, 0, 0));

        }

    }

    public void SkorTablosu()
    {
        // Opens the leaderboard screen of the active Social platform set in Awake.
        Social.ShowLeaderboardUI();
    }

    public void Cogaltma()
    {

        // Same stepping as the gold spawner, but with a random obstacle prefab placed on the
        // ground between x -6 and 6.
        if (minz < 6500)
        {
            minz += UnityEngine.Random.Range(minuzaklik, maxuzaklik);
            int index = UnityEngine.Random.Range(0, KEngeller.Length);
            Instantiate(KEngeller[index], new Vector3(UnityEngine.Random.Range(-6f, 6f), 0, minz), Quaternion.Euler(0, 0, 0));
        }

    }

    // Update is called once per frame
    void Update()
    {
       
        // Every label and purchase marker is rebuilt from PlayerPrefs on every frame, so buy
        // methods need not touch the UI.
        KristalYazi.text = PlayerPrefs.GetInt("Kristal").ToString();
        // ArabalarP and TikIsaretleri are parallel arrays indexed by car index. Only the entry
        // matching SeciliAraba is active, and TikIsaretleri must be at least as long as ArabalarP.
        for (int i = 0; i < ArabalarP.Length; i++)
        {
            if (PlayerPrefs.GetInt("SeciliAraba") == i)
            {
                ArabalarP[i].SetActive(true);
                TikIsaretleri[i].SetActive(true);
            }
            else
            {
                ArabalarP[i].SetActive(false);
                TikIsaretleri[i].SetActive(false);
            }
           
        }
        for (int i = 0; i < kristalYazilari.Length; i++)
        {
            // The crystal price arrays start at car 2, because car 1 is free. For example, i = 0
            // reads A2SatinAlindi. An owned car hides its price image and text.
            if (PlayerPrefs.GetInt("A" + (i + 2) + "SatinAlindi") == 1)
            {
                kristalResimleri[i].SetActive(false);
                kristalYazilari[i].SetActive(false);
            }
            else
            {
                kristalResimleri[i].SetActive(true);
                kristalYazilari[i].SetActive(true);
            }
        }

        LevelYazisi.text = "Level " + PlayerPrefs.GetInt("Level").ToString();
        SuankiLevel.text = PlayerPrefs.GetInt("Level").ToString();
        // The next-level label is Level + 1, for example 4 when Level is 3.
        DigerLevel.text = (PlayerPrefs.GetInt("Level") + 1).ToString();
        BestScoreYazisi.text = "BEST " + PlayerPrefs.GetInt("HighScore");
        PuanYazisi.text = puan.ToString();

        // In menu mode, the car canvas wins when ArabaMenuB is set; otherwise MenuCanvas shows
        // unless MenuGizleB hides it. In game mode, OyunCanvas shows and MenuCanvas hides, and
        // ArabaCanvas is left as it was.
        if (MenuB)
        {
            
            if (!ArabaMenuB)
            {
                if (!MenuGizleB)
                {
                    MenuCanvas.SetActive(true);

                }
                else
                {
                    MenuCanvas.SetActive(false);

                }
                ArabaCanvas.SetActive(false);
                OyunCanvas.SetActive(false);
            }
            else
            {
                MenuCanvas.SetActive(false);
                ArabaCanvas.SetActive(true);

            }
        }
        else
        {
            OyunCanvas.SetActive(true);
            MenuCanvas.SetActive(false);
        }
    }
}
