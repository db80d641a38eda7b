/*
 * Checks what Play and Gameoverbas set up over a run: rivals from the selected car's team, roads,
 * start lights and canvases, speed growth, obstacle and crystal spacing, high-score saving and
 * leaderboard reports. Acilis.Baslat takes key=value entries later read back through PlayerPrefs,
 * Bas presses a named button, and Acilis.Yakala collects the text an action produces so ad and
 * leaderboard messages can be searched.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KosuTestleri
{
    [Theory]
    [InlineData(7, "Rally")]
    [InlineData(8, "Formula")]
    [InlineData(16, "Monster")]
    public void Play_secili_arabanin_takimindan_alti_rakip_ve_uc_yol_kurar(int araba, string takim)
    {
        // Each case pairs a selected car with the tag all six rivals must carry; they are expected
        // in the order bir to alti, at the positions stored in oyun.aracbir to aracalti.
        KlonAnaKodlari oyun = Acilis.Baslat("SeciliAraba=" + araba);
        oyun.Bas("Play");
        GameObject[] rakipler = Engine.scene.Where(g => g.GetComponent<aracyapayzeka>() != null).ToArray();
        Assert.Equal(new[] { "bir", "iki", "uc", "dort", "bes", "alti" }, rakipler.Select(g => g.name));
        Assert.Equal(new[] { oyun.aracbir, oyun.araciki, oyun.aracuc, oyun.aracdort, oyun.aracbes, oyun.aracalti }, rakipler.Select(g => g.transform.position));
        Assert.All(rakipler, g => Assert.Equal(takim, g.tag));
        Assert.Equal(3, Engine.scene.Count(g => g.name.StartsWith("Yol")));
    }

    [Fact]
    public void Isiklar_ve_oyun_canvasi_zamaninda_hiz_her_04_saniyede_artar()
    {
        KlonAnaKodlari oyun = Acilis.Baslat("Level=3");
        string Durum() => $"{oyun.Yesilisik1.activeSelf} {oyun.Yesilisik2.activeSelf} {oyun.MenuCanvas.activeSelf} {oyun.OyunCanvas.activeSelf}";
        // With Level 3, Play sets hiz to 102 at once and it reaches 108 by 2.05 s; the first green
        // light is on at 1.05 s, the second light and the game canvas by 2.05 s, and both lights
        // are off by 5.05 s.
        oyun.Bas("Play");
        Assert.Equal(102, KlonAnaKodlari.hiz);
        Engine.Run(1.05);
        Assert.Equal("True False False False", Durum());
        Engine.Run(1);
        Assert.Equal("True True False True", Durum());
        Assert.Equal(108, KlonAnaKodlari.hiz);
        Engine.Run(3);
        Assert.Equal("False False False True", Durum());
        // A second Play starts the speed-up afresh instead of stacking another one.
        oyun.Bas("Play");
        Engine.Run(2.1);
        Assert.Equal(108, KlonAnaKodlari.hiz);
    }

    [Fact]
    public void Engeller_ve_kristaller_araliklarla_6500u_gecene_dek_dizilir()
    {
        Acilis.Baslat().Bas("Play");
        Engine.Run(25);
        Araliklar(Engine.scene.Where(g => g.GetComponent<EngelAlgilama>() != null), 150, 30, 150);
        Araliklar(Engine.scene.Where(g => g.name == "Altin"), 800, 400, 500);
    }

    /// <summary>
    /// Expects the first z to lie min to max past bas, each next one min to max past the previous,
    /// and the last two to straddle 6500, so it needs at least two objects listed in ascending z.
    /// </summary>
    static void Araliklar(System.Collections.Generic.IEnumerable<GameObject> dizi, float bas, float min, float max)
    {
        float[] z = dizi.Select(g => g.transform.position.z).ToArray();
        Assert.InRange(z[0] - bas, min, max);
        for (int i = 1; i < z.Length; i++) Assert.InRange(z[i] - z[i - 1], min, max);
        Assert.True(z[^2] < 6500 && z[^1] >= 6500);
    }

    [Theory]
    [InlineData(9, 9)]
    [InlineData(3, 5)]
    public void Gameoverbas_reklam_ister_sonra_menuye_doner_rekoru_saklar(int puan, int rekor)
    {
        // HighScore starts at 5: a score of 9 becomes the new record while 3 leaves it at 5, and
        // the final check expects the score on the leaderboard only in the record case.
        KlonAnaKodlari oyun = Acilis.Baslat("HighScore=5");
        oyun.Bas("Play");
        Engine.Run(3);
        Assert.True(KlonAnaKodlari.GameOverOluyor);
        KlonAnaKodlari.puan = puan;
        Assert.Contains("interstitial", Acilis.Yakala(() => oyun.Bas("Gameoverbas")));
        // Returning to the menu is delayed: MenuB is still false 0.45 s after Gameoverbas and true
        // by 0.55 s, when the car is back at its start, the score is reset, rivals are removed,
        // and OyunBitti stays set for only one more 0.1 s run.
        Engine.Run(0.45);
        Assert.False(KlonAnaKodlari.MenuB);
        Engine.Run(0.1);
        Assert.True(KlonAnaKodlari.MenuB && KlonAnaKodlari.OyunBitti && !KlonAnaKodlari.GameOverOluyor);
        Assert.False(Sahne.Bul("GameOverCanvas").activeSelf);
        Assert.Equal(new Vector3(3.84f, 0.1186f, 10), Sahne.Bul("Araba").transform.position);
        Assert.Equal(rekor, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(0, KlonAnaKodlari.puan);
        Assert.DoesNotContain(Engine.scene, g => g.GetComponent<aracyapayzeka>() != null);
        Engine.Run(0.1);
        Assert.False(KlonAnaKodlari.OyunBitti);
        Assert.Equal(puan == rekor, Acilis.Yakala(() => oyun.Bas("SkorTablosu")).Contains("YOUR_HIGHSCORE_LEADERBOARD_ID: " + puan));
    }

    [Fact]
    public void SkorTablosu_Playin_bildirdigi_leveli_gosterir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat("Level=3");
        Assert.Contains("Update Score Success", Acilis.Yakala(() => oyun.Bas("Play")));
        Assert.Contains("YOUR_LEVEL_LEADERBOARD_ID: 3", Acilis.Yakala(() => oyun.Bas("SkorTablosu")));
    }
}
