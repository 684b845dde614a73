/*
 * Animates a GUI texture between three target rectangles: iniRect, finRect and awayRect. The
 * public methods only raise a flag, and Update then moves pixelInset toward the matching target
 * each frame until its position is within approx, when it clears all three flags. A click
 * finalises this element and, if shrinkPartners is set, puts its siblings away. It then asks
 * relParent's onMouseDownParent to finalise every child.
 */
using System;
[System.Serializable]
public class onMouseDownElement : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject relParent;

    public UnityEngine.Rect iniRect;

    public UnityEngine.Rect finRect;

    public UnityEngine.Rect awayRect;

    /// <summary>
    /// When set, a click sends every sibling that has this component and a different name toward
    /// its awayRect.
    /// </summary>
    public bool shrinkPartners;

    public bool finalising;

    public bool initialising;

    public bool awaying;

    /// <summary>
    /// Scales deltaTime into the Lerp fraction, so higher values reach the target faster.
    /// </summary>
    public float moveRate;

    /// <summary>
    /// The pixel distance between the inset's corner and the target's corner below which an
    /// animation counts as done. With 0 or less it never finishes, since the square root is never
    /// negative.
    /// </summary>
    public float approx;

    public virtual void Start()
    {
        awaying = (finalising = (initialising = false));
    }

    public virtual void OnMouseDown()
    {
        finalise();
    }

    public virtual void finalise()
    {
        // A second click while already heading to finRect does nothing.
        if (!finalising)
        {
            if (shrinkPartners)
            {
                for (int num = 0; num < gameObject.transform.parent.childCount; num++)
                {
                    // Siblings are told apart by name, so a sibling that shares this object's name
                    // is not put away.
                    if (gameObject.transform.parent.GetChild(num).gameObject.name != gameObject.name && gameObject.transform.parent.GetChild(num).gameObject.GetComponent(typeof(onMouseDownElement)))
                    {
                        ((onMouseDownElement)(gameObject.transform.parent.GetChild(num).gameObject.GetComponent(typeof(onMouseDownElement))))
                            .putAway();
                    }
                }
            }

            // This must be set before calling the parent: finaliseChildren calls finalise on this
            // element again, and only the flag makes that call return at once instead of
            // recursing.
            finalising = true;
            ((onMouseDownParent)(relParent.GetComponent(typeof(onMouseDownParent)))).finaliseChildren();
        }
    }

    public virtual void initialise()
    {
        if (!initialising)
        {
            initialising = true;
        }
    }

    public virtual void putAway()
    {
        if (!awaying)
        {
            awaying = true;
        }
    }

    /// <summary>
    /// The three blocks are checked in turn each frame, so when more than one flag is set, each one
    /// moves the inset toward its own target in the same frame.
    /// </summary>
    public virtual void Update()
    {
        if (finalising)
        {
            // Each Lerp closes a fraction deltaTime * moveRate of the remaining gap. With moveRate
            // 5 at 50 frames per second that fraction is 0.1, so x moving from 0 to 100 reads 10,
            // then 19, then about 27, easing in. A fraction of 1 or more jumps straight to the
            // target, since Lerp clamps it.
            float newX = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.x, finRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect inset = guiTexture.pixelInset;
            inset.x = newX;
            guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.y, finRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.y = newY;
            guiTexture.pixelInset = inset;
            float newWidth = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.width, finRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.width = newWidth;
            guiTexture.pixelInset = inset;
            float newHeight = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.height, finRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.height = newHeight;
            guiTexture.pixelInset = inset;
            // Only x and y are measured, so width and height may still differ from finRect when
            // the flags clear.
            if (UnityEngine.Mathf
                .Abs(UnityEngine.Mathf
                    .Sqrt((guiTexture.pixelInset.x - finRect.x) *
                          (guiTexture.pixelInset.x - finRect.x) +
                          (guiTexture.pixelInset.y - finRect.y) *
                          (guiTexture.pixelInset.y - finRect.y)
                    )
                ) < approx)
            {
                UnityEngine.Debug
                    .Log("false");
                // Reaching any target clears all three flags, which stops every animation of this
                // element, not just this one.
                finalising =
                    awaying = initialising = false;
            }
        }

        // Uses the same easing toward iniRect and is started by initialise.
        if (initialising)
        {
            float newX = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.x, iniRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect inset = guiTexture.pixelInset;
            inset.x = newX;
            guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.y, iniRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.y = newY;
            guiTexture.pixelInset = inset;
            float newWidth = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.width, iniRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.width = newWidth;
            guiTexture.pixelInset = inset;
            float newHeight = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.height, iniRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.height = newHeight;
            guiTexture.pixelInset = inset;
            if (UnityEngine.Mathf
                .Abs(UnityEngine.Mathf
                    .Sqrt((guiTexture.pixelInset.x - iniRect.x) *
                          (guiTexture.pixelInset.x - iniRect.x) +
                          (guiTexture.pixelInset.y - iniRect.y) *
                          (guiTexture.pixelInset.y - iniRect.y)
                    )
                ) < approx)
            {
                finalising =
                    awaying = initialising = false;
            }
        }

        // Uses the same easing toward awayRect and is started by putAway, called from a sibling's
        // finalise.
        if (awaying)
        {
            float newX = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.x, awayRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect inset = guiTexture.pixelInset;
            inset.x = newX;
            guiTexture.pixelInset = inset;
            float newY = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.y, awayRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.y = newY;
            guiTexture.pixelInset = inset;
            float newWidth = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.width, awayRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.width = newWidth;
            guiTexture.pixelInset = inset;
            float newHeight = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.height, awayRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            inset = guiTexture.pixelInset;
            inset.height = newHeight;
            guiTexture.pixelInset = inset;
            if (UnityEngine.Mathf
                .Abs(UnityEngine.Mathf
                    .Sqrt((guiTexture.pixelInset.x - awayRect.x) *
                          (guiTexture.pixelInset.x - awayRect.x) +
                          (guiTexture.pixelInset.y - awayRect.y) *
                          (guiTexture.pixelInset.y - awayRect.y)
                    )
                ) < approx)
            {
                finalising =
                    awaying = initialising = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
