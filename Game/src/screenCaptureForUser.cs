/// <summary>
/// One component serves three roles. As a capture button it hides the others, saves a screenshot
/// and then shows a notification. As an arrow it steps the wallpaper on display in direction dir,
/// and it can also be the notification text itself. Update hit-tests the first touch against this
/// object's pixel inset, and the roles reach each other through GetComponent on notification and
/// display.
/// </summary>
[System.Serializable]
public class screenCaptureForUser : UnityEngine.MonoBehaviour
{
    public string dir;
    public UnityEngine.GUITexture display;
    public bool isCaptureButton = false;
    public bool isDisplay = false;
    public UnityEngine.Texture2D[] wallpapers;
    public int wallpaperID;
    public UnityEngine.GameObject[] others;
    public UnityEngine.GUIText notification;
    public bool fading = false;
    public virtual void Start()
    {
        // wallpaperID only matters on the object that receives ChangeWallpaper.
        this.wallpaperID = 0;
    }

    public virtual void Update()
    {
        if (this.fading)
        {
            // The text's material alpha falls by 0.25 per second, and the fade stops below 0.05.
            float alpha = UnityEngine.Mathf.MoveTowards(this.guiText.material.color.a, 0, 0.25f * UnityEngine.Time.deltaTime);
            UnityEngine.Color color = this.guiText.material.color;
            color.a = alpha;
            this.guiText.material.color = color;
            if (this.guiText.material.color.a < 0.05f) this.fading = false;
        }
        if (UnityEngine.Input.touchCount > 0) if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
        {
            UnityEngine.Vector2 pos = UnityEngine.Input.GetTouch(0).position;
            // Touch positions start at the bottom-left corner, so subtracting half the screen
            // moves them into the centred frame the pixel inset uses.
            pos.x = pos.x - UnityEngine.Screen.width / 2;
            pos.y = pos.y - UnityEngine.Screen.height / 2;
            // The inset's centre is x + width / 2, and a touch hits when it lies within half the
            // size of that centre on both axes. For example, x -100 with width 200 accepts touches
            // from -100 to 100.
            if (UnityEngine.Mathf.Abs(pos.x - (2 * this.guiTexture.pixelInset.x + this.guiTexture.pixelInset.width) / 2) <= this.guiTexture.pixelInset.width / 2) if (UnityEngine.Mathf.Abs(pos.y - (2 * this.guiTexture.pixelInset.y + this.guiTexture.pixelInset.height) / 2) <= this.guiTexture.pixelInset.height / 2) if (this.isCaptureButton)
                        {
                            int index = 0;
                            while (index < this.others.Length)
                            {
                                // The listed interface objects are hidden so they are left out of
                                // the saved image.
                                if (this.others[index].guiText) this.others[index].guiText.enabled = false;
                                else this.others[index].guiTexture.enabled = false;
                                 ++index;
                            }
                            // The file name carries a random number from 3 to 9999, so a repeated
                            // number reuses an earlier name.
                            var rName = "XProWallpaper" + UnityEngine.Mathf.Round(UnityEngine.Random.Range(3, 10000)).ToString() + ".png";
                            UnityEngine.Application.CaptureScreenshot(rName, 1);
                            ((screenCaptureForUser) this.notification.gameObject.GetComponent(typeof(screenCaptureForUser))).StopNotification();
                            this.StartCoroutine(this.ShowOthers(rName));
                        }
                        else ((screenCaptureForUser) this.display.GetComponent(typeof(screenCaptureForUser))).ChangeWallpaper(this.dir);
        }
    }

    // The screenshot is taken at the end of the frame: the hidden interface comes back after it.
    public virtual System.Collections.IEnumerator ShowOthers(object rName)
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        int index = 0;
        while (index < this.others.Length)
        {
            if (this.others[index].guiText) this.others[index].guiText.enabled = true;
            else this.others[index].guiTexture.enabled = true;
            ++index;
        }
        ((screenCaptureForUser) this.notification.gameObject.GetComponent(typeof(screenCaptureForUser))).ShowNotification(rName);
    }

    public virtual void ChangeWallpaper(string recDir)
    {
        // Any dir other than "r" steps backwards. Both directions wrap, so stepping back from
        // index 0 lands on the last wallpaper.
        if (recDir == "r") if (this.wallpaperID == this.wallpapers.Length - 1) this.wallpaperID = 0;
            else ++this.wallpaperID;
        else if (this.wallpaperID == 0) this.wallpaperID = this.wallpapers.Length - 1;
        else --this.wallpaperID;
        this.guiTexture.texture = this.wallpapers[this.wallpaperID];
    }

    /// <summary>
    /// Shows the file name passed on by ShowOthers, followed by the saved message.
    /// </summary>
    public virtual void ShowNotification(object recName)
    {
        this.guiText.enabled = true;
        this.guiText.text = recName + " SAVED TO PHONE";
    }

    public virtual void StopNotification()
    {
        this.guiText.enabled = false;
    }

    public virtual void Main()
    {
    }
}
