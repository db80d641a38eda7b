using UnityEngine;

/// <summary>
/// The player's car. It drives forward at KlonAnaKodlari.hiz during a run and stands otherwise; a
/// rival's body touching it starts game over.
/// </summary>
public class PlayerYapayZeka : MonoBehaviour
{
    public static bool Reklamizlendi, yavaslab;
    public static GameObject GameOverCanvasS, arabaanaS;
    public static Vector3 baslangicS;
    public GameObject GameOverCanvas;
    Rigidbody rb;

    void Awake()
    {
        // Gameoverbas reaches the canvas and the car through these, and puts the car back at its
        // start position.
        GameOverCanvasS = GameOverCanvas;
        arabaanaS = gameObject;
        baslangicS = transform.position;
        rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (KlonAnaKodlari.MenuB == false && KlonAnaKodlari.GameOverOluyor == false)
        {
            rb.velocity = new Vector3(0, rb.velocity.y, KlonAnaKodlari.hiz);
        }
        else
        {
            rb.velocity = new Vector3(0, rb.velocity.y, 0);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // The same lane tags that EngelAlgilama checks mark a rival's body; its parent is the car.
        if (other.gameObject.tag == "bir" || other.gameObject.tag == "iki" || other.gameObject.tag == "uc" || other.gameObject.tag == "dort" || other.gameObject.tag == "bes" || other.gameObject.tag == "alti")
        {
            other.gameObject.transform.parent.gameObject.name = "Carpildi";
            KlonAnaKodlari.GameOverOluyor = true;
            GameOverCanvas.SetActive(true);
        }
    }
}
