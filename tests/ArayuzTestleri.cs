/*
 * Checks timed UI behaviour: pop-up labels hiding themselves, spinners turning per frame, and a
 * reward button whose fill drains while the game-over canvas is shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArayuzTestleri
{
    [Fact]
    public void Perfect_2_artibir_01_saniyede_gizlenir_her_gosteriste_yeniden()
    {
        Acilis.Baslat();
        KlonAnaKodlari.MenuB = false;
        GameObject perfect = Sahne.Bul("Perfect"), arti = Sahne.Bul("ArtiBir");
        // Both labels are reactivated at the end of each pass, so the second pass checks that the
        // hide timers restart: ArtiBir must be visible at 0.09 s and gone by 0.19 s, Perfect
        // visible at 1.99 s and gone by 2.09 s.
        for (int kez = 0; kez < 2; kez++)
        {
            Engine.Run(0.09);
            Assert.True(arti.activeSelf);
            Engine.Run(0.1);
            Assert.False(arti.activeSelf);
            Engine.Run(1.8);
            Assert.True(perfect.activeSelf);
            Engine.Run(0.1);
            Assert.False(perfect.activeSelf);
            perfect.SetActive(true);
            arti.SetActive(true);
        }
    }

    [Fact]
    public void Donenler_zit_yonlere_simplerotate_72_derecelik_adimlarla_doner()
    {
        Acilis.Baslat();
        Engine.Frame();
        // After one frame SimpleLoading and rotatetotate have turned 400/60 degrees in opposite
        // directions, so the backward one reads 360 minus that, while simplerotate has jumped a
        // whole 72 degrees.
        Assert.Equal(360 - 400 / 60f, Sahne.Bul("SimpleLoading").transform.eulerAngles.z, 3);
        Assert.Equal(400 / 60f, Sahne.Bul("rotatetotate").transform.eulerAngles.z, 3);
        Assert.Equal(360 - 72, Sahne.Bul("simplerotate").transform.eulerAngles.z);
    }

    [Fact]
    public void Odul_butonu_dolum_bitene_dek_cevrimici_ve_reklam_izlenmeden_gorunur()
    {
        Acilis.Baslat();
        Sahne.Bul("GameOverCanvas").SetActive(true);
        GameObject buton = Sahne.Bul("OdulButonu");
        Image dolum = Sahne.Bul("Dolum").GetComponent<Image>();
        Engine.Run(1);
        Assert.True(buton.activeSelf);
        Assert.InRange(dolum.fillAmount, 0.75f, 0.85f);
        PlayerYapayZeka.Reklamizlendi = true;
        Engine.Frame();
        Assert.False(buton.activeSelf);
        PlayerYapayZeka.Reklamizlendi = false;
        // Setting NO_INTERNET must hide the button; the finally block clears it so later tests see
        // a connection.
        Environment.SetEnvironmentVariable("NO_INTERNET", "1");
        try
        {
            Engine.Frame();
            Assert.False(buton.activeSelf);
        }
        finally
        {
            Environment.SetEnvironmentVariable("NO_INTERNET", null);
        }
        Engine.Run(5);
        // After six seconds in all, the fill has drained to 0 and the button stays hidden.
        Assert.Equal(0, dolum.fillAmount);
        Assert.False(buton.activeSelf);
    }
}
