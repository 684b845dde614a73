/*
 * Clicking steps the car shown by carHolder: a dir of "left" lowers the index, "right" raises it,
 * and any other value does nothing.
 */
using System;
[System.Serializable]
public class carToggleGUI : UnityEngine.MonoBehaviour
{
    public string dir;

    public UnityEngine.GameObject carHolder;

    public virtual void OnMouseDown()
    {
        if (dir == "left")
        {
            ((carHolderScript)(carHolder.GetComponent(typeof(carHolderScript)))).decreaseIndex();
        }

        if (dir == "right")
        {
            ((carHolderScript)(carHolder.GetComponent(typeof(carHolderScript)))).increaseIndex();
        }
    }

    public virtual void Main()
    {
    }
}
