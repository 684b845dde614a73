/*
 * Plays SFX with a volume tied to impact speed when a collision begins, and passes the collision
 * to a particle hook. A Player hit on a non-terrain surface uses the fixed minNoiseMagnitude
 * volume below minNoiseRelativeVelocity and noiseConstant times impact speed above it; a terrain
 * surface answers any collider, scaled by vertical relative speed.
 */
using UnityEngine;
using System.Collections;

public class FXonColliison : MonoBehaviour
{
	//===============================================================================
	public AudioClip SFX;
	public float noiseConstant;
	public float minNoiseRelativeVelocity;
	public float minNoiseMagnitude;
	/// <summary>
	/// True while a non-terrain sound's clip length elapses, blocking further non-terrain sounds;
	/// the terrain branch does not check it.
	/// </summary>
	public bool playing;
	public string surfaceType;
	public string particleType;
	//===============================================================================
	public void Start ()
	{
		playing = false;
	}
	//===============================================================================
	public IEnumerator OnCollisionEnter (Collision collision)
{
	if ((collision.gameObject.tag == "Player") && !playing && (surfaceType != "terrain")){
	// A speed exactly equal to minNoiseRelativeVelocity matches neither branch, so nothing plays.
	if (collision.relativeVelocity.magnitude < minNoiseRelativeVelocity){instantiateParticles(collision);
									audio.clip = SFX;
									audio.volume = minNoiseMagnitude;
									playing = true;
									audio.PlayOneShot(SFX);
									yield return new WaitForSeconds(audio.clip.length);		
									playing = false;
									}	

	if (collision.relativeVelocity.magnitude > minNoiseRelativeVelocity){instantiateParticles(collision);
									audio.clip = SFX;
									// For example, noiseConstant 0.05 at impact speed 10 gives
									// volume 0.5.
									audio.volume = noiseConstant * collision.relativeVelocity.magnitude;
									playing = true;
									audio.PlayOneShot(SFX);
									yield return new WaitForSeconds(audio.clip.length);
									playing = false;
									}	}

	else if (surfaceType == "terrain"){instantiateParticles(collision);
									audio.clip = SFX;
									audio.volume = noiseConstant * collision.relativeVelocity.y;
									playing = true;
									audio.PlayOneShot(SFX);
									yield return new WaitForSeconds(audio.clip.length);	
									playing = false;
									}
	
}
		
	public void instantiateParticles(System.Object coll)
	{
	switch (particleType){
		case "tree": Debug.Log("tree");break;
		case "staticObj":Debug.Log("fence"); break;
		default : break;
	}
		
	}
	//==============================================================================
}
