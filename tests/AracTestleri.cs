/*
 * Drives the racing scene through Acilis and Engine and checks how vehicles behave: rivals move,
 * stop, flip and get removed, obstacles push rivals sideways, the player car advances, crashes end
 * the run, and the camera trails the chosen car. Each test starts from Acilis.Baslat and then
 * flips static flags of KlonAnaKodlari (hiz, MenuB, GameOverOluyor, OyunBitti) between Engine
 * runs, so every assertion depends on the order of those assignments.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AracTestleri
{
    [Fact]
    public void Rakip_serit_hiziyla_gider_oyun_bitiyorken_durur_carpilinca_firlar_bitince_silinir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat();
        KlonAnaKodlari.hiz = 120;
        KlonAnaKodlari.MenuB = false;
        // The rival named "yedi" is the control case: it is expected to stay still while "bir"
        // picks up lane speed.
        GameObject bir = Acilis.Rakip(oyun, "bir", -3.84f, -100), seritsiz = Acilis.Rakip(oyun, "yedi", 3.84f, -100);
        Engine.Run(0.1);
        // With hiz set to 120, the rival's forward velocity is expected to be 171, compared to
        // three decimal places.
        Assert.Equal(171, bir.GetComponent<Rigidbody>().velocity.z, 3);
        Assert.Equal(new Vector3(0, 0, 0), seritsiz.GetComponent<Rigidbody>().velocity);
        KlonAnaKodlari.GameOverOluyor = true;
        Engine.Run(0.1);
        Assert.Equal(new Vector3(0, 0, 0), bir.GetComponent<Rigidbody>().velocity);
        // Renaming the rival to Carpildi marks it as hit; the next run should keep its forward
        // speed, add an upward 30 and tilt it to Euler angles (70, 300, 290).
        bir.name = "Carpildi";
        Engine.Run(0.1);
        Assert.Equal(30, bir.GetComponent<Rigidbody>().velocity.y);
        Assert.Equal(171, bir.GetComponent<Rigidbody>().velocity.z, 3);
        Assert.Equal(new Vector3(70, 300, 290), bir.transform.eulerAngles);
        KlonAnaKodlari.OyunBitti = true;
        Engine.Run(0.1);
        // Once OyunBitti is set, a single 0.1 s run is enough for the rival to leave Engine.scene.
        Assert.DoesNotContain(bir, Engine.scene);
    }

    [Fact]
    public void Engel_soldakini_5e_sagdakini_eksi_5e_kare_kare_kaydirir_seritsizi_birakir()
    {
        KlonAnaKodlari oyun = Acilis.Baslat();
        GameObject sol = Acilis.Rakip(oyun, "bir", -3.84f, 100), sag = Acilis.Rakip(oyun, "iki", 3.84f, 200), seritsiz = Acilis.Rakip(oyun, "yedi", -3.84f, 300);
        // One frame runs before the obstacles exist, so the rivals start from their lane x values
        // of -3.84 and 3.84.
        Engine.Frame();
        foreach (float z in new[] { 100f, 200f, 300f }) Object.Instantiate(oyun.KEngeller[0], new Vector3(0, 0, z), Quaternion.Euler(0, 0, 0));
        var solX = new List<float>();
        var sagX = new List<float>();
        for (int i = 0; i < 8; i++)
        {
            Engine.Frame();
            solX.Add(sol.transform.position.x);
            sagX.Add(sag.transform.position.x);
        }
        // SkipWhile drops the frames before the rival moves; after that the left one is expected
        // at -2, -1, 0, 1, 2 on successive frames and then jumps to 5, and the right one mirrors
        // it with the signs flipped.
        Assert.Equal(new[] { -2f, -1, 0, 1, 2, 5 }, solX.SkipWhile(x => x == -3.84f).Take(6));
        Assert.Equal(new[] { 2f, 1, 0, -1, -2, -5 }, sagX.SkipWhile(x => x == 3.84f).Take(6));
        Assert.Equal(-3.84f, seritsiz.transform.position.x);
    }

    [Fact]
    public void Oyuncu_kosuda_hizla_gider_yoksa_durur()
    {
        Acilis.Baslat();
        Transform araba = Sahne.Bul("Araba").transform;
        Engine.Run(0.1);
        // While MenuB is still set, the car sits at z = 10; with MenuB cleared and hiz at 120, 0.1
        // s moves it to 22 (12 units, or 120 per second), and setting GameOverOluyor freezes it
        // there.
        Assert.Equal(10, araba.position.z);
        KlonAnaKodlari.MenuB = false;
        KlonAnaKodlari.hiz = 120;
        Engine.Run(0.1);
        Assert.Equal(22, araba.position.z, 3);
        KlonAnaKodlari.GameOverOluyor = true;
        Engine.Run(0.1);
        Assert.Equal(22, araba.position.z, 3);
    }

    [Fact]
    public void Rakip_govdesi_degince_oyun_biter_baska_nesne_degince_bitmez()
    {
        KlonAnaKodlari oyun = Acilis.Baslat();
        Object.Instantiate(oyun.KEngeller[0], new Vector3(3.84f, 0, 12), Quaternion.Euler(0, 0, 0));
        Engine.Run(0.1);
        // An obstacle at z = 12 in the right lane reaches the car without ending the run, so
        // GameOverOluyor stays false and the game-over canvas stays hidden.
        Assert.False(KlonAnaKodlari.GameOverOluyor || Sahne.Bul("GameOverCanvas").activeSelf);
        GameObject rakip = Acilis.Rakip(oyun, "iki", 3.84f, 7);
        Engine.Run(0.1);
        Assert.True(KlonAnaKodlari.GameOverOluyor && Sahne.Bul("GameOverCanvas").activeSelf);
        // The rival that caused the crash is renamed Carpildi, the same mark the first test uses
        // to make a rival fly off.
        Assert.Equal("Carpildi", rakip.name);
    }

    [Fact]
    public void Kamera_secili_arabayi_yukseklik_ve_derinlikte_izler()
    {
        KlonAnaKodlari oyun = Acilis.Baslat("SeciliAraba=2");
        GameObject kamera = Sahne.Bul("Kamera");
        Vector3 once = kamera.transform.position, hedef = new Vector3(-20, 10, 500);
        oyun.ArabalarP[2].transform.position = hedef;
        hedef += kamera.GetComponent<CameraFollow>().offset;
        Engine.Run(0.1);
        // 0.875 to the fifth power, about 0.513, is the share of the starting y and z gap to the
        // offset target that should remain after 0.1 s; x is expected not to move at all.
        float kalan = System.MathF.Pow(0.875f, 5);
        Assert.Equal(once.x, kamera.transform.position.x);
        Assert.Equal(hedef.y + (once.y - hedef.y) * kalan, kamera.transform.position.y, 3);
        Assert.Equal(hedef.z + (once.z - hedef.z) * kalan, kamera.transform.position.z, 3);
    }
}
