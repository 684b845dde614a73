/*
 * UpdateBar sums the streaming progress of levels 0 to 4 into a percentage and widens the load bar
 * and text to match. At full progress it plays the load sound and then loads menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sceneShow : MonoBehaviour
{

public GUITexture loadBar;
public GUIText loadText;
public float done ;
public float percent ;
public AudioClip loadSound;
public float guiStep ;



public virtual void  Start (){
done = 0;
percent = 0;
Rect tempLoadRectX = loadBar.pixelInset;
tempLoadRectX.width = 0;
loadBar.pixelInset = tempLoadRectX;
}



public virtual IEnumerator UpdateBar (){
for(var i=0; i<5; i++)
 {
   done += Application.GetStreamProgressForLevel(i);
   // Each level adds 0 to 1, and times 20 gives 0 to 100 over five levels. For example, all five
   // loaded gives 100 % and a bar 610 pixels wide.
   percent = done * 20;
 	loadText.text = "... " + Mathf.RoundToInt(percent)+ " %";       
 	var updatedBarScale = percent * 6.1f;
Rect changeLoadBarScale = loadBar.pixelInset;
changeLoadBarScale.width = updatedBarScale;
loadBar.pixelInset = changeLoadBarScale;
	if(percent >= 99.5f)
		 {			 
				Debug.Log(done + ":" + percent + ":");
				audio.PlayOneShot(loadSound);
				yield return new WaitForSeconds(loadSound.length);	
Application.LoadLevel("menu");
			 }
 }	
done =0;
}

public virtual void Awake (){
	InvokeRepeating("UpdateBar",1.0f,1.0f);
}
}
