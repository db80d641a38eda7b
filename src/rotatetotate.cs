using UnityEngine;
using UnityEngine.UI;

public class rotatetotate : MonoBehaviour
{
    private RectTransform rectComponent;
    private Image imageComp;
    public float rotateSpeed = 200f;
    private bool up;
    // Start is called before the first frame update
    void Start()
    {
        rectComponent = GetComponent<RectTransform>();
        imageComp = rectComponent.GetComponent<Image>();

      

    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes rotateSpeed degrees per second, independent of frame rate.
        float rotateamount = rotateSpeed * Time.deltaTime;
        rectComponent.Rotate(0f, 0f, rotateamount);

    }
}
