/*
 * Full-screen sprite overlay: Enable shows it at a 0–255 alpha with a chosen sorting order while
 * keeping its colour, and Disable hides it.
 */
using UnityEngine;

public class WhiteScreen : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Enable(float alpha = 128f, int sortingOrder = 79)
    {
        // An out-of-range alpha is ignored entirely: the overlay is neither shown nor changed.
        if (alpha < 0 || alpha > 255)
        {
            return;
        }

        renderer.enabled = true;

        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, alpha / 255f);
        spriteRenderer.sortingOrder = sortingOrder;
    }

    public void Disable()
    {
        renderer.enabled = false;
    }
}
