using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs.txt, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as a fresh launch would: a saved game, the scene, its first frame.</summary>
static class Acilis
{
    public static KlonAnaKodlari Baslat(params string[] kayit)
    {
        File.WriteAllLines("PlayerPrefs.txt", kayit);
        KlonAnaKodlari.MenuB = true;
        KlonAnaKodlari.ArabaMenuB = KlonAnaKodlari.MenuGizleB = KlonAnaKodlari.OyunBitti = KlonAnaKodlari.GameOverOluyor = false;
        KlonAnaKodlari.puan = 0;
        PlayerYapayZeka.Reklamizlendi = false;
        KlonAnaKodlari oyun = Sahne.Kur();
        Engine.Frame();
        return oyun;
    }

    /// <summary>What the action prints.</summary>
    public static string Yakala(Action eylem)
    {
        TextWriter eski = Console.Out;
        var yazi = new StringWriter();
        Console.SetOut(yazi);
        try { eylem(); } finally { Console.SetOut(eski); }
        return yazi.ToString();
    }

    /// <summary>A rival copied from a Rally prefab and named as Play names it.</summary>
    public static GameObject Rakip(KlonAnaKodlari oyun, string ad, float x, float z)
    {
        GameObject rakip = UnityEngine.Object.Instantiate(oyun.KRally[0], new Vector3(x, 0.1186f, z), Quaternion.Euler(0, 0, 0));
        rakip.name = ad;
        return rakip;
    }

    public static void Bas(this KlonAnaKodlari oyun, string buton) => typeof(KlonAnaKodlari).GetMethod(buton).Invoke(oyun, null);
}
