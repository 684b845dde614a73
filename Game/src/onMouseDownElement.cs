using System;
[System.Serializable]
public class onMouseDownElement : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject relParent;

    public UnityEngine.Rect iniRect;

    public UnityEngine.Rect finRect;

    public UnityEngine.Rect awayRect;

    public bool shrinkPartners;

    public bool finalising;

    public bool initialising;

    public bool awaying;

    public float moveRate;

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
        bool equals = true;
        if (!finalising)
        {
            if (shrinkPartners == equals)
            {
                for (int num = 0; num < gameObject.transform.parent.childCount; num++)
                {
                    if (gameObject.transform.parent.GetChild(num).gameObject.name != gameObject.name && gameObject.transform.parent.GetChild(num).gameObject.GetComponent(typeof(onMouseDownElement)))
                    {
                        ((onMouseDownElement)(gameObject.transform.parent.GetChild(num).gameObject.GetComponent(typeof(onMouseDownElement))))
                            .putAway();
                    }
                }
            }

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

    public virtual void Update()
    {
        bool equals = true;
        if (finalising == equals)
        {
            float single = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.x, finRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect = guiTexture.pixelInset;
            float single1 = single;
            rect.x = single1;
            UnityEngine.Rect rect1 = rect;
            guiTexture.pixelInset = rect1;
            float single2 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.y, finRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect2 = guiTexture.pixelInset;
            float single3 = single2;
            rect2.y = single3;
            UnityEngine.Rect rect3 = rect2;
            guiTexture.pixelInset = rect3;
            float single4 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.width, finRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect4 = guiTexture.pixelInset;
            float single5 = single4;
            rect4.width = single5;
            UnityEngine.Rect rect5 = rect4;
            guiTexture.pixelInset = rect5;
            float single6 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.height, finRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect6 = guiTexture.pixelInset;
            float single7 = single6;
            rect6.height = single7;
            UnityEngine.Rect rect7 = rect6;
            guiTexture.pixelInset = rect7;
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
                finalising =
                    awaying = initialising = false;
            }
        }

        if (initialising == equals)
        {
            float single8 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.x, iniRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect8 = guiTexture.pixelInset;
            float single9 = single8;
            rect8.x = single9;
            UnityEngine.Rect rect9 = rect8;
            guiTexture.pixelInset = rect9;
            float single10 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.y, iniRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect10 = guiTexture.pixelInset;
            float single11 = single10;
            rect10.y = single11;
            UnityEngine.Rect rect11 = rect10;
            guiTexture.pixelInset = rect11;
            float single12 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.width, iniRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect12 = guiTexture.pixelInset;
            float single13 = single12;
            rect12.width = single13;
            UnityEngine.Rect rect13 = rect12;
            guiTexture.pixelInset = rect13;
            float single14 = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.height, iniRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect14 = guiTexture.pixelInset;
            float single15 = single14;
            rect14.height = single15;
            UnityEngine.Rect rect15 = rect14;
            guiTexture.pixelInset = rect15;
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

        if (awaying == equals)
        {
            float single16 = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.x, awayRect.x, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect16 = guiTexture.pixelInset;
            float single17 = single16;
            rect16.x = single17;
            UnityEngine.Rect rect17 = rect16;
            guiTexture.pixelInset = rect17;
            float single18 = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.y, awayRect.y, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect18 = guiTexture.pixelInset;
            float single19 = single18;
            rect18.y = single19;
            UnityEngine.Rect rect19 = rect18;
            guiTexture.pixelInset = rect19;
            float single20 = UnityEngine.Mathf
                .Lerp(guiTexture
                    .pixelInset.width, awayRect.width, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect20 = guiTexture.pixelInset;
            float single21 = single20;
            rect20.width = single21;
            UnityEngine.Rect rect21 = rect20;
            guiTexture.pixelInset = rect21;
            float single22 = UnityEngine.Mathf
                .Lerp(guiTexture.pixelInset.height, awayRect.height, UnityEngine.Time.deltaTime * moveRate
                );
            UnityEngine.Rect rect22 = guiTexture.pixelInset;
            float single23 = single22;
            rect22.height = single23;
            UnityEngine.Rect rect23 = rect22;
            guiTexture.pixelInset = rect23;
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
