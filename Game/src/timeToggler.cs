/// <summary>
/// Makes this button the selected one of a pair. It takes the playerTime tag from enemy, sets
/// textureFade to myTex, sets its own alpha and clears enemy's, and recolours border and ask. night
/// picks white over black for both, each at half alpha.
/// </summary>
[System.Serializable]
public class timeToggler : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture textureFade;
    public UnityEngine.Texture2D myTex;
    public UnityEngine.GUITexture enemy;
    public UnityEngine.GUITexture border;
    public UnityEngine.GUITexture ask;
    public bool night = false;
    public virtual void OnMouseDown()
    {
        this.gameObject.tag = "playerTime";
        this.enemy.gameObject.tag = "Untagged";
        this.textureFade.texture = this.myTex;
        UnityEngine.Color ownColor = this.guiTexture.color;
        ownColor.a = 80;
        this.guiTexture.color = ownColor;
        UnityEngine.Color enemyColor = this.enemy.guiTexture.color;
        enemyColor.a = 0;
        this.enemy.guiTexture.color = enemyColor;
        if (this.night)
        {
            this.border.color = UnityEngine.Color.white;
            UnityEngine.Color borderColor = this.border.color;
            borderColor.a = 0.5f;
            this.border.color = borderColor;
            this.ask.color = UnityEngine.Color.white;
            UnityEngine.Color askColor = this.ask.color;
            askColor.a = 0.5f;
            this.ask.color = askColor;
        }
        else
        {
            // Both get black first and then half alpha each. Because Color is a struct, alpha is
            // changed by reading the colour, editing the copy and writing it back.
            this.border.color = this.ask.color = UnityEngine.Color.black;
            UnityEngine.Color borderColor = this.border.color;
            borderColor.a = 0.5f;
            this.border.color = borderColor;
            UnityEngine.Color askColor = this.ask.color;
            askColor.a = 0.5f;
            this.ask.color = askColor;
        }
    }

    public virtual void Main()
    {
    }
}
