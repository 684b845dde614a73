/// <summary>
/// Cycles the attached GUITexture through textureSet and fades each new texture in over constBoard,
/// which keeps the previous one underneath. Awake schedules StartFade every four seconds after a
/// seven-second delay. StartFade moves to the next index and zeroes alpha, and Update then raises
/// alpha until it reaches half.
/// </summary>
[System.Serializable]
public class UIWallpaperFader : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture constBoard;
    public UnityEngine.Texture2D[] textureSet;
    public UnityEngine.Texture2D currentTexture;
    public int currentIndex = 0;
    public bool fading = false;
    public virtual void Start()
    {
        // The int overload of Range returns 0 to 99, so the roll modulo 8 picks a starting index
        // from 0 to 7.
        float roll = UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 100));
        this.currentIndex = (int) (roll % 8);
        this.currentTexture = this.textureSet[this.currentIndex];
        this.constBoard.texture = this.currentTexture;
        this.guiTexture.texture = this.textureSet[this.currentIndex];
    }

    public virtual void Update()
    {
        if (this.fading)
        {
            // Alpha rises by 0.5 per second, so a fade from 0 to 0.5 takes one second.
            float alpha = UnityEngine.Mathf.MoveTowards(this.guiTexture.color.a, 0.5f, 0.5f * UnityEngine.Time.deltaTime);
            UnityEngine.Color color = this.guiTexture.color;
            color.a = alpha;
            this.guiTexture.color = color;
        }
        if (this.guiTexture.color.a >= 0.5f) this.fading = false;
    }

    public virtual void StartFade()
    {
        this.constBoard.texture = this.currentTexture;
        // After the last texture the index wraps back to the first.
        if (this.currentIndex == this.textureSet.Length - 1) this.currentIndex = 0;
        else this.currentIndex++;
        this.currentTexture = this.textureSet[this.currentIndex];
        this.guiTexture.texture = this.currentTexture;
        UnityEngine.Color color = this.guiTexture.color;
        color.a = 0;
        this.guiTexture.color = color;
        this.fading = true;
    }

    public virtual void Awake()
    {
        this.InvokeRepeating("StartFade", 7, 4);
    }
}
