using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class artipuan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    IEnumerator bekle()
    {
        yield return new WaitForSeconds(0.1f);
        gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // A coroutine starts every frame; the first to finish hides the object 0.1 s after it
        // activates.
        StartCoroutine(bekle());
    }
}
