using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides its object two seconds after it becomes active.
/// </summary>
public class Perfectyokol : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    IEnumerator bekle()
    {
        yield return new WaitForSeconds(2);
        this.gameObject.SetActive(false);
       
    }
    // Update is called once per frame
    void Update()
    {
        // A new two-second wait starts every frame, so the first one to finish hides the object.
        StartCoroutine(bekle());
    }
}
