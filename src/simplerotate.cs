/*
 * Rotates a UI element clockwise in 72-degree ticks, one tick per whole unit of accumulated time ×
 * rotateSpeed.
 */
using UnityEngine;
using UnityEngine.UI;

public class simplerotate : MonoBehaviour
{
    private RectTransform rectComponent;
    private Image imageComp;
    public float rotateSpeed = 200f;
    float currentvalue=0;

    void Start()
    {
        rectComponent = GetComponent<RectTransform>();
        imageComp = rectComponent.GetComponent<Image>();
    }

    void Update()
    {
        currentvalue = currentvalue + Time.deltaTime * rotateSpeed;
        // The int cast makes the motion tick rather than glide, e.g. currentvalue 3.7 gives -216
        // degrees.
        rectComponent.transform.rotation = Quaternion.Euler(0, 0, -72 * (int)currentvalue);

    }
}
