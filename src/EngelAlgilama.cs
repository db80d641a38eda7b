/*
 * When a trigger touches an object carrying one of six tags, that object's parent is shoved
 * sideways in steps by a coroutine. Parents left of centre (x < 0) are moved right and end at x =
 * 5. All others are moved left and end at x = -5. The y and z positions are kept at each step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EngelAlgilama : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        // These six tags are the names aracyapayzeka copies onto each traffic car's Body, so the
        // parent here is the whole car.
        if (other.gameObject.tag == "bir" || other.gameObject.tag == "iki" || other.gameObject.tag == "uc" || other.gameObject.tag == "dort" || other.gameObject.tag == "bes" || other.gameObject.tag == "alti")
        {
            // A tagged object with no parent would make this throw a NullReferenceException.
            GameObject g = other.gameObject.transform.parent.gameObject;
            // An object at exactly x = 0 falls to the else branch and is pushed left.
            if (g.transform.position.x < 0)
            {
                StartCoroutine(Saga(g));
            }
            else
            {
                StartCoroutine(Sola(g));
            }
        }
    }

    IEnumerator Saga(GameObject g)
    {
        // The starting x is overwritten with -2 whatever it was, so a car at -4 first jumps to -2.
        g.transform.position = new Vector3(-2, g.transform.position.y, g.transform.position.z);
        // The 0.0005 s wait is shorter than a frame, so each step in practice lasts about one
        // frame, which is roughly six frames for the whole slide.
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(-1, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(0, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(1, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(2, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        // The last step jumps from 2 to 5, not by 1, which moves the car off the lanes.
        g.transform.position = new Vector3(5, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
    }
    IEnumerator Sola(GameObject g)
    {
        g.transform.position = new Vector3(2, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(1, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(0, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(-1, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(-2, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
        g.transform.position = new Vector3(-5, g.transform.position.y, g.transform.position.z);
        yield return new WaitForSeconds(0.0005f);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
