/*
 * A plain serializable group of renderers for one car, shown or hidden together by switching each
 * renderer's enabled flag. It is not a component itself.
 */
using System;
[System.Serializable]
public class carObj
{
    public UnityEngine.Renderer[] renderedParts;

    public virtual void TurnInvisible()
    {
        for (int num = 0; num < renderedParts.Length; num++)
        {
            renderedParts[num].enabled = false;
        }
    }

    public virtual void TurnVisible()
    {
        for (int num = 0; num < renderedParts.Length; num++)
        {
            renderedParts[num].enabled = true;
        }
    }
}
