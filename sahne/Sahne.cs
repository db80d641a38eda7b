/*
 * Builds the game's scene in code and returns its KlonAnaKodlari object. Kur resets the engine,
 * fills that object's fields with car, road, obstacle and crystal prefabs, canvases, texts and
 * arrays, then adds the player's car, the inactive game-over canvas, the camera and a loading
 * panel with three spinners. Engine.Prefab takes prefabs out of the scene, so they appear only as
 * copies. Cocuk, Yazi, Kutu and Dizi make parented children, texts on a canvas, sized box
 * colliders and arrays of built items. Bul finds live scene objects by name for the host.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the game's Unity scene holds: its objects, their components and the
/// inspector values that the scripts read. Plain objects, no art.
/// </summary>
public static class Sahne
{
    public static KlonAnaKodlari Kur()
    {
        // Reset must come first: each new GameObject adds itself to the scene list that Reset
        // clears. Reset also makes PlayerPrefs read its file again.
        Engine.Reset();
        var oyun = new GameObject("Oyun").AddComponent<KlonAnaKodlari>();
        // Each set holds 8 car prefabs, Rally0 to Rally7 and so on, each tagged with its set's
        // name.
        oyun.KRally = Araclar("Rally");
        oyun.KFormula = Araclar("Formula");
        oyun.KMonster = Araclar("Monster");
        oyun.KYollar = new[] { Engine.Prefab(new GameObject("Yol1")), Engine.Prefab(new GameObject("Yol2")) };
        oyun.KEngeller = new[] { Engel("Engel1"), Engel("Engel2") };
        oyun.Altin = Engine.Prefab(new GameObject("Altin"));
        oyun.skys = new[] { new Material("Gunduz"), new Material("Gece") };

        oyun.MenuCanvas = new GameObject("MenuCanvas");
        oyun.OyunCanvas = new GameObject("OyunCanvas");
        oyun.ArabaCanvas = new GameObject("ArabaCanvas");
        oyun.LevelYazisi = Yazi("LevelYazisi", oyun.MenuCanvas);
        oyun.BestScoreYazisi = Yazi("BestScoreYazisi", oyun.MenuCanvas);
        oyun.KristalYazi = Yazi("KristalYazi", oyun.MenuCanvas);
        oyun.PuanYazisi = Yazi("PuanYazisi", oyun.OyunCanvas);
        oyun.SuankiLevel = Yazi("SuankiLevel", oyun.OyunCanvas);
        oyun.DigerLevel = Yazi("DigerLevel", oyun.OyunCanvas);
        oyun.sayacT = Yazi("sayacT", oyun.OyunCanvas);
        oyun.LoadingBar = Cocuk("LoadingBar", oyun.OyunCanvas).AddComponent<Image>();
        // The garage has 24 tick marks and 24 models but only 23 crystal images and price texts.
        oyun.TikIsaretleri = Dizi(24, i => Cocuk("Tik" + i, oyun.ArabaCanvas));
        oyun.kristalResimleri = Dizi(23, i => Cocuk("KristalResmi" + i, oyun.ArabaCanvas));
        oyun.kristalYazilari = Dizi(23, i => Cocuk("KristalYazisi" + i, oyun.ArabaCanvas));
        Cocuk("Perfect", oyun.OyunCanvas).AddComponent<Perfectyokol>();
        Cocuk("ArtiBir", oyun.OyunCanvas).AddComponent<artipuan>();
        oyun.Yesilisik1 = new GameObject("Yesilisik1");
        oyun.Yesilisik2 = new GameObject("Yesilisik2");
        oyun.Yesilisik1.SetActive(false);
        oyun.Yesilisik2.SetActive(false);

        // The player's car stands in the right-hand lane ahead of the rivals, with the 24 models
        // of the garage on it.
        var araba = new GameObject("Araba");
        araba.transform.position = new Vector3(3.84f, 0.1186f, 10);
        araba.AddComponent<Rigidbody>();
        // A 2×2×4 trigger. With a rival body's 2×2×4 box, the Overlap reach is (2, 2, 4), so they
        // touch when their centres are less than 2 apart in x and y and less than 4 apart in z.
        Kutu(araba, new Vector3(2, 2, 4)).isTrigger = true;
        oyun.ArabalarP = Dizi(24, i => Cocuk("Model" + i, araba));

        var gameOver = new GameObject("GameOverCanvas");
        var odul = gameOver.AddComponent<loadingtext>();
        odul.imageComp = Cocuk("Dolum", gameOver).AddComponent<Image>();
        odul.secondbutton = Cocuk("OdulButonu", gameOver);
        odul.asil = Cocuk("Asil", gameOver);
        odul.speed = 0.2f; // the reward button counts down for 5 s
        // While the canvas is inactive, its loadingtext gets no Awake or Start. These run at the
        // first frame after the canvas is set active at game over.
        gameOver.SetActive(false);
        // Awake runs only at the next frame, after Kur returns, so GameOverCanvas is set by the
        // time Awake copies it into the static.
        araba.AddComponent<PlayerYapayZeka>().GameOverCanvas = gameOver;

        var kamera = new GameObject("Kamera");
        oyun.KameraShake = kamera.AddComponent<Animator>();
        var takip = kamera.AddComponent<CameraFollow>();
        // The camera follows the 24 garage models, which are children of the player's car.
        takip.Hedef = oyun.ArabalarP.Select(g => g.transform).ToArray();
        takip.offset = new Vector3(0, 6, -14);
        // With the car at (3.84, 0.1186, 10), the camera starts at (3.84, 6.1186, -4).
        kamera.transform.position = araba.transform.position + takip.offset;

        var yukleme = new GameObject("YuklemePaneli");
        Donen<SimpleLoading>(yukleme);
        Donen<rotatetotate>(yukleme);
        Donen<simplerotate>(yukleme);
        return oyun;
    }

    /// <summary>
    /// First throws when no live object has the name. Prefabs and objects that have left the scene
    /// cannot be found.
    /// </summary>
    public static GameObject Bul(string ad) => Engine.scene.First(g => g.name == ad);

    // Eight cars of a set; the prefab's tag names its set.
    static GameObject[] Araclar(string takim) => Dizi(8, i =>
    {
        var arac = new GameObject(takim + i) { tag = takim };
        arac.AddComponent<Rigidbody>();
        var zeka = arac.AddComponent<aracyapayzeka>();
        // The body's box is not a trigger, so it touches the player only through the player's
        // trigger box.
        zeka.Body = Cocuk("Body", arac);
        Kutu(zeka.Body, new Vector3(2, 2, 4));
        zeka.OnTekerSol = Cocuk("OnTekerSol", arac);
        zeka.OnTekerSag = Cocuk("OnTekerSag", arac);
        return Engine.Prefab(arac);
    });

    // An obstacle's trigger is wide enough to reach a lane from the road's middle.
    static GameObject Engel(string ad)
    {
        var engel = new GameObject(ad);
        engel.AddComponent<EngelAlgilama>();
        // The box is 6 wide in x. Against a 2-wide box the reach is (6 + 2) / 2 = 4 either side of
        // the obstacle's centre.
        Kutu(engel, new Vector3(6, 2, 2)).isTrigger = true;
        return Engine.Prefab(engel);
    }

    static void Donen<T>(GameObject panel) where T : MonoBehaviour, new()
    {
        var donen = new GameObject(typeof(T).Name);
        donen.AddComponent<RectTransform>();
        donen.AddComponent<Image>();
        donen.AddComponent<T>();
        donen.transform.parent = panel.transform;
    }

    static BoxCollider Kutu(GameObject g, Vector3 boyut)
    {
        var kutu = g.AddComponent<BoxCollider>();
        kutu.size = boyut;
        return kutu;
    }

    static Text Yazi(string ad, GameObject canvas) => Cocuk(ad, canvas).AddComponent<Text>();

    static GameObject Cocuk(string ad, GameObject ebeveyn)
    {
        var cocuk = new GameObject(ad);
        cocuk.transform.parent = ebeveyn.transform;
        return cocuk;
    }

    /// <summary>
    /// Dizi(3, f) gives { f(0), f(1), f(2) }.
    /// </summary>
    static T[] Dizi<T>(int n, Func<int, T> yap) => Enumerable.Range(0, n).Select(yap).ToArray();
}
