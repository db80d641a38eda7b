/*
 * Runs the game from standard input and prints its state after each step. Main sets the invariant
 * culture, has Sahne build the scene, runs one frame and prints a status block through Yaz. Each
 * trimmed input line is first looked up as a button: a public, parameterless instance method
 * declared on KlonAnaKodlari, which is invoked and followed by one frame. Otherwise a parsable
 * number runs that many seconds of frames. Yaz reads objects by name through Sahne.Bul, so each
 * name it uses must be in the scene when it runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scene, runs its frames and takes the player's presses from
/// standard input, a line each: a button (a public method of KlonAnaKodlari such as Play or a2)
/// is pressed and one frame runs; a number runs that many seconds.
/// </summary>
public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        KlonAnaKodlari oyun = Sahne.Kur();
        // The first frame runs Awake and then Start on the active behaviours, so the first status
        // block shows the scene after they have run.
        Engine.Frame();
        Yaz(oyun);
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            satir = satir.Trim();
            // Type.EmptyTypes matches only overloads with no parameters, and DeclaredOnly leaves
            // out inherited methods such as StartCoroutine or CancelInvoke. The lookup is
            // case-sensitive, so "play" is not a button.
            MethodInfo buton = typeof(KlonAnaKodlari).GetMethod(satir, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            // The echo comes before the action, so anything the button prints, such as an ad
            // request, appears under its own line.
            Console.WriteLine("> " + satir);
            if (buton != null)
            {
                buton.Invoke(oyun, null);
                Engine.Frame();
            }
            else if (double.TryParse(satir, NumberStyles.Float, CultureInfo.InvariantCulture, out double saniye))
            {
                // Engine.Run rounds seconds times 60 to a count of frames: "0.5" runs 30 frames,
                // "0.001" rounds to 0 and runs none, and a negative number also runs none.
                Engine.Run(saniye);
            }
            else
            {
                Console.WriteLine("unknown line: type a button of KlonAnaKodlari (Play, Gameoverbas, ArabaMenuButton, ArabaMenuGeri, SkorTablosu, a1 ... a24) or a number of seconds");
                // Nothing ran, so the status block is not printed again.
                continue;
            }
            Yaz(oyun);
        }
    }

    static void Yaz(KlonAnaKodlari oyun)
    {
        string Acik(GameObject g) => g.activeInHierarchy ? "on" : "off";
        // The z angle is already wrapped by Transform into the range 0 to under 360, so the text
        // never shows a negative angle.
        string Aci(string ad) => Sahne.Bul(ad).transform.eulerAngles.z.ToString("0");
        Image dolum = Sahne.Bul("Dolum").GetComponent<Image>();
        Console.WriteLine($"t {Engine.time:0.00} s | canvases: menu {Acik(oyun.MenuCanvas)}, garage {Acik(oyun.ArabaCanvas)}, game {Acik(oyun.OyunCanvas)}, game over {Acik(Sahne.Bul("GameOverCanvas"))}");
        Console.WriteLine($"  crystals {oyun.KristalYazi.text} | {oyun.LevelYazisi.text} ({oyun.SuankiLevel.text} -> {oyun.DigerLevel.text}) | {oyun.BestScoreYazisi.text} | score {oyun.PuanYazisi.text}");
        // FindIndex gives -1 when no model or tick mark is active.
        Console.WriteLine($"  car {Array.FindIndex(oyun.ArabalarP, g => g.activeSelf)}, tick {Array.FindIndex(oyun.TikIsaretleri, g => g.activeSelf)}, price tags {oyun.kristalYazilari.Count(g => g.activeSelf)} | hiz {KlonAnaKodlari.hiz} | lights {Acik(oyun.Yesilisik1)} {Acik(oyun.Yesilisik2)} | skybox {RenderSettings.skybox.name}");
        Console.WriteLine("  rivals: " + string.Join(", ", Engine.scene.Where(g => g.GetComponent<aracyapayzeka>() != null).Select(g => g.name + " " + g.transform.position)));
        Console.WriteLine($"  player {Sahne.Bul("Araba").transform.position}, camera {Sahne.Bul("Kamera").transform.position} | obstacles {Engine.scene.Count(g => g.GetComponent<EngelAlgilama>() != null)}, crystals {Engine.scene.Count(g => g.name == "Altin")}, roads {Engine.scene.Count(g => g.name.StartsWith("Yol"))}");
        Console.WriteLine($"  popups: Perfect {Acik(Sahne.Bul("Perfect"))}, +1 {Acik(Sahne.Bul("ArtiBir"))} | reward button {Acik(Sahne.Bul("OdulButonu"))}, fill {dolum.fillAmount:0.00} | spinners {Aci("SimpleLoading")} {Aci("rotatetotate")} {Aci("simplerotate")} deg");
    }
}
