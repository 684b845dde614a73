/*
 * Ends a race when the player's car enters this trigger. Start hides the results panel.
 * OnTriggerEnter runs once, guarded by used: it hides the race HUD, stops the timer through the
 * OrganiserScript on "Organiser", waits a second, slows time and fills in the time, bonus, drift
 * and grand scores before destroying this object.
 */
using UnityEngine;
using System.Collections;

public class FinishLineScriptNew : MonoBehaviour {

	
	public GUITexture bg;
	public GUITexture tryHIgh;
	public GUITexture contHigh;
	public GUIText retry;
	public GUIText cont;
	public GUIText header;
	public GUIText taken;
	public GUIText c1;
	public GUIText c2;
	public GUIText score;
	public GUITexture ttb;
	public GUIText challenge;
	public GUIText[] everyText;
	public GUITexture[] everyTexture;
	public engineSoundOFF speedometer;
	public OrganiserScript org;
	public GameObject incAch;
	
	public int recScore ;
	
	public bool used;
	
	public GameObject incrementer;
	
	
	
	// Use this for initialization
	void Start () {
	
		// The results panel starts hidden; challenge and score are left out of this list and stay
		// as set in the scene until the finish.
		bg.enabled=taken.enabled=c1.enabled=c2.enabled=ttb.enabled=retry.enabled=tryHIgh.enabled=contHigh.enabled=cont.enabled=header.enabled=false;
		
	}

	IEnumerator OnTriggerEnter(Collider other)
	{
		
		((carCustomise)other.transform.root.gameObject.GetComponent(typeof(carCustomise))).HoldForever();
		// HoldForever above runs for any collider that enters, before this check. Only the first
		// entry by a root tagged Player, or by one of the three named car clones, gets past used.
		if(!used && (other.transform.root.tag=="Player" || other.transform.root.name=="XUV(Clone)" || other.transform.root.name=="Subaru 1(Clone)" || other.transform.root.name=="Ferrari_599XX_Evo_2012(Clone)"))
		{
		used=true;
		for(int i=0; i<everyText.Length;i++)
			everyText[i].enabled=false;
		
		for(int i=0; i<everyTexture.Length;i++)
			everyTexture[i].enabled=false;
		
		speedometer.enabled=false;
		
		bg.enabled=taken.enabled=c1.enabled=c2.enabled=ttb.enabled=retry.enabled=tryHIgh.enabled=contHigh.enabled=cont.enabled=header.enabled=challenge.enabled=score.enabled=true;
		
		// org is assigned only here, so GiveTotalScore depends on a finish having happened first.
		org=(OrganiserScript)GameObject.Find("Organiser").GetComponent("OrganiserScript");
		string timeTaken = org.StopRace();
		bool onTime= org.GiveVictory();
		string timeBonus = org.GiveTimeScore().ToString();
		string driftScore = org.GiveDriftScore().ToString();
			
				// WaitForSeconds counts scaled time, which is still normal speed here because
				// timeScale is lowered only after the wait.
				yield return new WaitForSeconds(1);
		
				Time.timeScale = 0.1f;
			bg.enabled=true;
			taken.text="TImE taKen - "+timeTaken;
			c1.text="Time Bonus - "+timeBonus;
			c2.text="Drift Score - "+driftScore;
			score.text="Grand Score - "+(org.GiveTimeScore() + org.GiveDriftScore()).ToString();
			// recScore equals the grand score shown; for example, a time bonus of 300 and a drift
			// score of 450 give 750.
			recScore = org.GiveTimeScore() + org.GiveDriftScore() ;
			
				if(onTime)
				challenge.text="Congrats! You finished on time!";
				else
				challenge.text="You didn't finish on time...";
			
			
			Destroy(gameObject);
			

		}
	}
	
	public int GiveTotalScore()
	{	
		return org.GiveTimeScore() + org.GiveDriftScore();
	}
}
