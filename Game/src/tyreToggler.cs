/*
 * Cycles the tyre choice on each click and applies it. SetTyre stores the index in the
 * carManScript field chosen by controlName and gives each renderer in controlTyres the matching
 * material.
 */
using UnityEngine;

public class tyreToggler : MonoBehaviour {

	public int tyre;
	public int noOfTyres;
	public GameObject controlAgent;
	public Renderer[] controlTyres;
	public Material[] tyreMaterials;
	public string controlName;
	
	// Use this for initialization
	void Start () {
		tyre=0;
		SetTyre();
	}
	
	void OnMouseDown () {
		
		// Wraps around; for example, with noOfTyres 3 the index goes 0, 1, 2, 0. tyreMaterials
		// needs at least noOfTyres entries.
		if(tyre!=noOfTyres-1)
		{
			tyre++;
			SetTyre();
		}
		else
		{
			tyre=0;
			SetTyre();
		}
		
	
	}
	
	public void SetTyre()
	{
		// Names other than focusTyre and celicaTyre only change the materials.
		switch(controlName)
		{
			case "focusTyre":
			((carManScript)controlAgent.GetComponent(typeof(carManScript))).focusTyre=tyre;
			break;
			
			case "celicaTyre":
			((carManScript)controlAgent.GetComponent(typeof(carManScript))).celicaTyre=tyre;
			break;
		}
		
		for(int i=0;i<controlTyres.Length;i++)
		controlTyres[i].material = tyreMaterials[tyre];
		
	}
}
