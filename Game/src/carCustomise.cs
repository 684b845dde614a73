/*
 * Sets the car up for the loaded level and switches it between day and night. Awake picks the dust
 * material and finds the sun by name and the dirt overlay by tag. HoldTires, FreeTyres and
 * HoldForever pin or free the first four wheels through their mass. SetForNight and SetForDay swap
 * lights, flares, ambient colour and skybox, using index 0 for Norway, 1 for canyon and 2 for any
 * other level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class carCustomise : MonoBehaviour
{
	public WheelCollider[]  tyreColliders;
	public ParticleRenderer[]  dust;
	public Material whiteDust;
	public Material brownDust;
	public Light carLight;
	public LensFlare[]  flares;
	public Material[]  nightSkybox;
	public Material[]  daySkybox;
	public Light sun;
	public GameObject dirtEffect;
	/// <summary>
	/// Seconds HoldTires keeps the wheels heavy before freeing them.
	/// </summary>
	public float holdTime;

	public virtual void Awake()
	{
		sun=(Light)(GameObject.Find("00Sun")?.GetComponent(typeof(Light)));
		if(sun==null)
			Debug.Log("NOSUN");
		dirtEffect=GameObject.FindWithTag("optDirt");
		// Level names are compared exactly, so only a level named Norway gets white dust.
		if(Application.loadedLevelName=="Norway")
		{
			for(int i=0;i<dust.Length;i++)
				dust[i].material=whiteDust;
		}
		else
		{
			for(int i=0;i<dust.Length;i++)
				dust[i].material=brownDust;
		}
	}

	public virtual  IEnumerator HoldTires()
	{
		// Needs at least four tyreColliders; mass 10000 holds the wheels until FreeTyres sets 1
		// again.
		for(int i=0;i<4;i++)
			tyreColliders[i].mass=10000;
		yield return new WaitForSeconds(holdTime);
		FreeTyres();
	}

	public virtual  void FreeTyres()
	{
		for(int i=0;i<4;i++)
			tyreColliders[i].mass=1;
	}

	/// <summary>
	/// Sets the same mass as HoldTires with no timed release; only a FreeTyres call undoes it.
	/// </summary>
	public virtual  void HoldForever()
	{
		for(int i=0;i<4;i++)
			tyreColliders[i].mass=10000;
	}

	public virtual  IEnumerator SetForNight()
	{
		Debug.Log("NIGHT");
		// The current ambient alpha is kept, so only the RGB changes per level.
		Color bamb=RenderSettings.ambientLight;
		carLight.enabled=true;
		for(int i=0;i<flares.Length;i++)
			flares[i].enabled=true;
		if(Application.loadedLevelName=="Norway")
		{
			RenderSettings.ambientLight=new Color(0.1328125f,0.1328125f,0.1328125f,bamb.a);
			RenderSettings.skybox=nightSkybox[0];
		}
		else if(Application.loadedLevelName=="canyon")
		{
			RenderSettings.ambientLight=new Color(0.24875f,0.22625f,0.20546874f,bamb.a);
			RenderSettings.skybox=nightSkybox[1];
		}
		else
		{
			RenderSettings.ambientLight=new Color(0.25390625f,0.25390625f,0.1953125f,bamb.a);
			RenderSettings.skybox=nightSkybox[2];
		}
		// The sun goes off at once, while the dirt overlay shows half a second later.
		if(sun)
			sun.enabled=false;
		yield return new WaitForSeconds(0.5f);
		if(dirtEffect)
			dirtEffect.guiTexture.enabled=true;
	}

	public virtual  IEnumerator SetForDay()
	{
		Color bamb=RenderSettings.ambientLight;
		carLight.enabled=false;
		for(int i=0;i<flares.Length;i++)
			flares[i].enabled=false;
		if(Application.loadedLevelName=="Norway")
		{
			RenderSettings.ambientLight=new Color(0.703125f,0.703125f,0.703125f,bamb.a);
			RenderSettings.skybox=daySkybox[0];
		}
		else if(Application.loadedLevelName=="canyon")
		{
			RenderSettings.ambientLight=new Color(0.5f,0.46f,0.46f,bamb.a);
			RenderSettings.skybox=daySkybox[1];
		}
		else
		{
			RenderSettings.ambientLight=new Color(0.82f,0.82f,0.82f,bamb.a);
			RenderSettings.skybox=daySkybox[2];
		}
		// The sun comes back only a second after the day ambient and skybox are set.
		yield return new WaitForSeconds(1);
		if(sun)
			sun.enabled=true;
		if(dirtEffect)
			dirtEffect.guiTexture.enabled=false;
	}
}
