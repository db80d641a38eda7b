/*
 * Spins a UI element clockwise at rotateSpeed degrees per second, scaled by frame time.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleLoading : MonoBehaviour
{
    private RectTransform rectComponent;
    private Image imageComp;
    public float rotateSpeed = 200f;
  
    void Start()
    {
        rectComponent = GetComponent<RectTransform>();
        imageComp = rectComponent.GetComponent<Image>();
    }

    void Update()
    {
        // A negative z turns it clockwise, e.g. 200 × 0.01 s gives 2 degrees.
        rectComponent.Rotate(0f, 0f, -(rotateSpeed * Time.deltaTime));
    }
}
