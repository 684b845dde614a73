/*
 * Shows one car of the cars list at a time: doIt enables the renderers of the car at carIndex and
 * disables those of all the others.
 */
using System;
[System.Serializable]
public class carHolderScript : UnityEngine.MonoBehaviour
{
    public int carIndex;

    public carObj[] cars;

    public virtual void Start()
    {
        carIndex = 0;
        doIt();
    }

    public virtual void increaseIndex()
    {
        // The index is capped at 1 here, so only the first two entries can ever be shown, whatever
        // the array length.
        if (carIndex != 1)
        {
            carIndex++;
            doIt();
        }
    }

    public virtual void decreaseIndex()
    {
        if (carIndex != 0)
        {
            carIndex--;
            doIt();
        }
    }

    public virtual void doIt()
    {
        for (int num = 0; num < cars.Length; num++)
        {
            if (num != carIndex)
            {
                cars[num].TurnInvisible();
            }
            else
            {
                cars[num].TurnVisible();
            }
        }
    }

    public virtual void Main()
    {
    }
}
