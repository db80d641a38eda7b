/*
 * Drains a fill image and shows the second button only while online, no ad has been watched, and
 * the fill is not yet empty. Awake publishes the image through imageCompS so other classes can use
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingtext : MonoBehaviour {

	 private RectTransform rectComponent;
    public Image imageComp;

    public static Image imageCompS;
    public GameObject secondbutton;
    public GameObject asil;

    public float speed=200;
  
    void Awake()
    {
       

        imageCompS = imageComp;
    }
    void Update()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            
            secondbutton.SetActive(false);
        }
        else
        {
            if (PlayerYapayZeka.Reklamizlendi == false)
            {
                if (imageComp.fillAmount != 0f)
                {
                    // Image clamps fillAmount to 0..1, so it reaches exactly 0, and the check
                    // above then hides the button.
                    imageComp.fillAmount -= Time.deltaTime * speed;
                    secondbutton.SetActive(true);
                }
                else
                {
                    secondbutton.SetActive(false);
                }
            }
            else
            {
                secondbutton.SetActive(false);
            }

        }

      
    }


}
