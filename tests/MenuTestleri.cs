/*
 * Checks the menu: buying and selecting cars with crystals, startup defaults, labels filled from
 * saved values, and switching between the menu and garage canvases.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTestleri
{
    [Theory]
    [InlineData("a2", 100, 1)]
    [InlineData("a9", 250, 8)]
    [InlineData("a17", 500, 16)]
    public void Yeterli_kristalle_araba_odenir_ve_secilir(string buton, int fiyat, int araba)
    {
        // Each case gives exactly the price, which must bring crystals to 0, save the purchase
        // under the upper-cased button name plus SatinAlindi, and select the index one below the
        // button number, so a9 selects 8.
        Acilis.Baslat("Kristal=" + fiyat).Bas(buton);
        Assert.Equal(0, PlayerPrefs.GetInt("Kristal"));
        Assert.Equal(1, PlayerPrefs.GetInt(buton.ToUpper() + "SatinAlindi"));
        Assert.Equal(araba, PlayerPrefs.GetInt("SeciliAraba"));
    }

    [Theory]
    [InlineData("a2", 99)]
    [InlineData("a9", 249)]
    [InlineData("a17", 499)]
    public void Kristal_yetmezse_hicbir_sey_degismez(string buton, int kristal)
    {
        // With one crystal short of each price, the crystals, the purchase flag and the selected
        // car 3 all stay unchanged.
        Acilis.Baslat("Kristal=" + kristal, "SeciliAraba=3").Bas(buton);
        Assert.Equal(kristal, PlayerPrefs.GetInt("Kristal"));
        Assert.Equal(0, PlayerPrefs.GetInt(buton.ToUpper() + "SatinAlindi"));
        Assert.Equal(3, PlayerPrefs.GetInt("SeciliAraba"));
    }

    [Fact]
    public void Alinmis_araba_bedava_secilir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat("A9SatinAlindi=1", "SeciliAraba=3");
        oyun.Bas("a9");
        Assert.Equal(8, PlayerPrefs.GetInt("SeciliAraba"));
        // a1 is selected for free even though no purchase flag for it was saved.
        oyun.Bas("a1");
        Assert.Equal(0, PlayerPrefs.GetInt("SeciliAraba"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kristal"));
    }

    [Theory]
    [InlineData("", 1)]
    [InlineData("Level=5", 5)]
    public void Acilista_level_en_az_1_giris_yapilir_ilk_iki_gokyuzunden_biri(string kayit, int level)
    {
        // An empty saved state still gives Level 1, and the skybox is expected to be one of the
        // first two entries in oyun.skys.
        KlonAnaKodlari oyun = Acilis.Baslat(kayit);
        Assert.Equal(level, PlayerPrefs.GetInt("Level"));
        Assert.True(Social.localUser.authenticated);
        Assert.Contains(RenderSettings.skybox, oyun.skys.Take(2));
    }

    [Fact]
    public void Etiketler_ve_secili_araba_kayittan_gelir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat("Kristal=300", "Level=4", "HighScore=77", "SeciliAraba=2", "A3SatinAlindi=1");
        // Saved level 4 shows as "Level 4", 4 and next level 5; with A3 bought, entry 1 of the
        // crystal price labels and images is hidden and 22 labels remain visible.
        Assert.Equal(new[] { "300", "Level 4", "4", "5", "BEST 77", "0" },
            new[] { oyun.KristalYazi.text, oyun.LevelYazisi.text, oyun.SuankiLevel.text, oyun.DigerLevel.text, oyun.BestScoreYazisi.text, oyun.PuanYazisi.text });
        Assert.Equal(new[] { oyun.ArabalarP[2] }, oyun.ArabalarP.Where(g => g.activeSelf));
        Assert.Equal(new[] { oyun.TikIsaretleri[2] }, oyun.TikIsaretleri.Where(g => g.activeSelf));
        Assert.False(oyun.kristalYazilari[1].activeSelf || oyun.kristalResimleri[1].activeSelf);
        Assert.Equal(22, oyun.kristalYazilari.Count(g => g.activeSelf));
    }

    [Fact]
    public void Garaj_acikken_menunun_yerini_alir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat();
        string Canvaslar() => $"{oyun.MenuCanvas.activeSelf} {oyun.ArabaCanvas.activeSelf} {oyun.OyunCanvas.activeSelf}";
        Assert.Equal("True False False", Canvaslar());
        oyun.Bas("ArabaMenuButton");
        Engine.Frame();
        Assert.Equal("False True False", Canvaslar());
        oyun.Bas("ArabaMenuGeri");
        Engine.Frame();
        Assert.Equal("True False False", Canvaslar());
    }
}
