/*
 * A click button for a barGUI slider: a dir of "left" lowers the bar by one step and any other dir
 * value raises it.
 */
using System;
[System.Serializable]
public class decincGUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture bar;

    public string dir;

    public virtual void OnMouseDown()
    {
        if (dir == "left")
        {
            ((barGUI)(bar.gameObject.GetComponent(typeof(barGUI)))).dec();
        }
        else
        {
            ((barGUI)(bar.gameObject.GetComponent(typeof(barGUI)))).inc();
        }
    }

    public virtual void Main()
    {
    }
}
