/*
 * Plays a random clip from Sounds on each collision and spawns a ParticleHit copy that is
 * destroyed after three seconds; the AudioSource is cached only when clips exist.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]

public class ShellDrop : MonoBehaviour
{
	private AudioSource audiosource;
 
	public GameObject ParticleHit;
	public AudioClip[] Sounds;

	void Start ()
	{
		if ( (audio != null)  && ( Sounds != null) && ( Sounds.Length > 0) )
		{
			audiosource = audio;
		}
	}
	void Update ()
	{
		if ( (audiosource != null)  && ( Sounds != null) && ( Sounds.Length > 0) )
		{
			audiosource.pitch = Time.timeScale;
			// Pitch tracks timeScale but not below 0.5; a timeScale of 0.2 gives pitch 0.5.
			if (audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
		}
	}
	void OnCollisionEnter (Collision collision)
	{
		if ( (audiosource != null)  && ( Sounds != null) && ( Sounds.Length > 0) )
		{
			audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
		}
	
		if (ParticleHit)
		{
			GameObject go = Instantiate(ParticleHit, transform.position, transform.rotation) as GameObject;
			Destroy(go, 3f);
		}
	}
}
