/*
 * Each physics step eases the camera toward the selected car plus offset on y and z, keeping its
 * own x.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform[] Hedef; 
    public Vector3 offset;
    public float hassaslik = 0.125f;

    void Start() 
    {

    }

    void FixedUpdate()
    {
        Vector3 hareketEdilecekKonum = Hedef[PlayerPrefs.GetInt("SeciliAraba")].position + offset;
        // Lerp by hassaslik, e.g. 0.125, covers an eighth of the remaining gap each step.
        Vector3 smoothHareket = Vector3.Lerp(transform.position,hareketEdilecekKonum,hassaslik);
        transform.position = new Vector3(transform.position.x, smoothHareket.y, smoothHareket.z);
    }

}
