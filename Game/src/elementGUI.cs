using UnityEngine;

public class elementGUI : MonoBehaviour {
	
	public Rect busyRect;
	public Rect standbyRect;
	public bool nothingBeyond=false; //to determine if its a back button or a main page button
	public bool link=false; //navigate to a new level
	public string nextScene;
	public bool justToggle;
	public bool beenClicked;
	public GameObject myBack;
	public float moveRate;
	public int childIndex;
	public GameObject nextParent;
	public state myState;
	
	// Use this for initialization
	void Start () {
	myState=state.idle;
	beenClicked=false;

	}

		
	void OnMouseDown () {
	if(nothingBeyond==false)
	{
            if (link == false)
            {
                Stand();
            }
		else
		{
			Application.LoadLevel(nextScene);
		}
	}
	}

	public void Stand()
	{
		myState=state.standingby;
	}
	
	public void Busy()
	{
		myState=state.busying;
	}
	// Update is called once per frame
	void Update () {
		if(myState==state.busying){
				if(justToggle==true)
				{
					guiTexture.enabled=true;
					
					((backGUI)myBack.GetComponent(typeof(backGUI))).Busy();
					return;
				}
			else
			{
			float float1 = Mathf.Lerp(guiTexture.pixelInset.x , busyRect.x, Time.deltaTime*moveRate);
			Rect temp1 = guiTexture.pixelInset;
			temp1.x = float1;
			Rect temp2 = guiTexture.pixelInset = temp1;
			
			float float2 = Mathf.Lerp(guiTexture.pixelInset.y , busyRect.y, Time.deltaTime*moveRate);
			Rect temp3 = guiTexture.pixelInset;
			temp3.y = float2;
			Rect temp4 = guiTexture.pixelInset = temp3;
				
			float float3 = Mathf.Lerp(guiTexture.pixelInset.width, busyRect.width, Time.deltaTime*moveRate);
			Rect temp5 = guiTexture.pixelInset;
			temp5.width = float3;
			Rect temp6 = guiTexture.pixelInset = temp5;
			
			float float4 = Mathf.Lerp(guiTexture.pixelInset.height, busyRect.height, Time.deltaTime*moveRate);
			Rect temp7 = guiTexture.pixelInset;
			temp7.height = float4;
			Rect temp8 = guiTexture.pixelInset = temp7;
			
			if( Mathf.Abs(Mathf.Sqrt( (guiTexture.pixelInset.x - busyRect.x)*(guiTexture.pixelInset.x - busyRect.x) +(guiTexture.pixelInset.y - busyRect.y)*(guiTexture.pixelInset.y - busyRect.y)   )) <3)
			{
				myState=state.idle;
				Equate(busyRect);
				((backGUI)myBack.GetComponent(typeof(backGUI))).Busy();
			}
			}
			
		}
		
		if(myState==state.standingby){ 
			if(justToggle==true)
			{
				guiTexture.enabled=false;
				return;
			}
			else
			{
			float float1 = Mathf.Lerp(guiTexture.pixelInset.x , standbyRect.x, Time.deltaTime*moveRate);
			Rect temp1 = guiTexture.pixelInset;
			temp1.x = float1;
			Rect temp2 = guiTexture.pixelInset = temp1;
			
			float float2 = Mathf.Lerp(guiTexture.pixelInset.y , standbyRect.y, Time.deltaTime*moveRate);
			Rect temp3 = guiTexture.pixelInset;
			temp3.y = float2;
			Rect temp4 = guiTexture.pixelInset = temp3;
				
			float float3 = Mathf.Lerp(guiTexture.pixelInset.width, standbyRect.width, Time.deltaTime*moveRate);
			Rect temp5 = guiTexture.pixelInset;
			temp5.width = float3;
			Rect temp6 = guiTexture.pixelInset = temp5;
			
			float float4 = Mathf.Lerp(guiTexture.pixelInset.height, standbyRect.height, Time.deltaTime*moveRate);
			Rect temp7 = guiTexture.pixelInset;
			temp7.height = float4;
			Rect temp8 = guiTexture.pixelInset = temp7;
			
			((parentGUI)transform.parent.gameObject.GetComponent(typeof(parentGUI))).HideAllButOne(childIndex);
			
			if( Mathf.Abs(Mathf.Sqrt( (guiTexture.pixelInset.x - standbyRect.x)*(guiTexture.pixelInset.x - standbyRect.x) +(guiTexture.pixelInset.y - standbyRect.y)*(guiTexture.pixelInset.y - standbyRect.y)   )) <3)
			{
				Debug.Log("now idle");
				myState=state.idle;
				Equate(standbyRect);
				
				((parentGUI)nextParent.GetComponent(typeof(parentGUI))).ResetAllChildren();
			}
			}
		}

	}
	
	
	
	public void Equate(Rect rec)
	{
			Rect temp1 = guiTexture.pixelInset;
			float float1 = temp1.x = 	rec.x;
			Rect temp2 = guiTexture.pixelInset = temp1;
			
			Rect temp3 = guiTexture.pixelInset;
			float float2 = temp3.y =rec.y;
			Rect temp4 = guiTexture.pixelInset = temp3;
				
			Rect temp5 = guiTexture.pixelInset;
			float float3 = temp5.width = rec.width;
			Rect temp6 = guiTexture.pixelInset = temp5;
			
			Rect temp7 = guiTexture.pixelInset;
			float float4 = temp7.height = rec.height;
			Rect temp8 = guiTexture.pixelInset = temp7;
	}
	public void Vanish()
	{
		guiTexture.enabled = false;
	}
	public void Appear()
	{
		guiTexture.enabled = true;
	}
}
