/*
 * Drives a traffic car forward along z at a speed worked out from KlonAnaKodlari.hiz by its object
 * name, and tags its Body with that name. Each physics step reads shared static flags. Game over
 * destroys the car, and a pending game over stops its forward motion. The name Carpildi launches
 * it upward with a fixed tilt.
 */
using UnityEngine;
public class aracyapayzeka : MonoBehaviour
{
    public GameObject OnTekerSol;
    public GameObject OnTekerSag;
    public GameObject Body;
    Rigidbody rb;
    float hiz;
    void Awake()
    {

    }
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // EngelAlgilama only moves a car whose tag is one of these six names.
        Body.tag = gameObject.name;
        if (gameObject.name == "bir")
        {
            // With KlonAnaKodlari.hiz at 100, bir gets 100 + (60 - 5.4) = 154.6. A name outside
            // the six leaves hiz at 0.
            hiz = (KlonAnaKodlari.hiz + (60 - (((KlonAnaKodlari.hiz - 70) * 0.18f))));
        }
        else if (gameObject.name == "iki")
        {
            hiz = (KlonAnaKodlari.hiz + (50 - (((KlonAnaKodlari.hiz - 70) * 0.17f))));

        }
        else if (gameObject.name == "uc")
        {
            hiz = (KlonAnaKodlari.hiz + (40 - (((KlonAnaKodlari.hiz - 70) * 0.16f))));

        }
        else if (gameObject.name == "dort")
        {
            hiz = (KlonAnaKodlari.hiz + (30 - (((KlonAnaKodlari.hiz - 70) * 0.12f))));

        }
        else if (gameObject.name == "bes")
        {
            hiz = (KlonAnaKodlari.hiz + (20 - (((KlonAnaKodlari.hiz - 70) * 0.11f))));

        }
        else if (gameObject.name == "alti")
        {
            hiz = (KlonAnaKodlari.hiz + (10 - (((KlonAnaKodlari.hiz - 70) * 0.1f))));

        }
    }
    void FixedUpdate()
    {
        // There is no return after Destroy, so the rest of this step still runs, because Destroy
        // takes effect later.
        if (KlonAnaKodlari.OyunBitti)
        {
            Destroy(gameObject);
        }

        // While MenuB is true, the velocity is left as it was.
        if (KlonAnaKodlari.MenuB == false)
        {
            if (gameObject.name != "Carpildi")
            {
                if (KlonAnaKodlari.GameOverOluyor == false)
                {
                    rb.velocity = new Vector3(0, rb.velocity.y, hiz);
                }
                else
                {
                    rb.velocity = new Vector3(0, rb.velocity.y, 0);
                }
                // Resetting the rotation each step stops physics from tipping the car over.
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                rb.velocity = new Vector3(0, 30, hiz);
                transform.eulerAngles = new Vector3(70,-60,-70);
            }
        }
        else
        {

        }
        
    }
}
