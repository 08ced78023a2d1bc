/*
 * On start, a one-shot coroutine cross-fades this object's Animation to the reload clip for two
 * seconds, then stops it and cross-fades to the looking-around clip.
 */
using UnityEngine;
using System.Collections;

public class LiveMenuEnemyAniamtions : MonoBehaviour {
	public GameObject liveEnemyOne;
	public AnimationClip reload;
	public AnimationClip lookingAround;
	// Use this for initialization
	void Start () {
		StartCoroutine(AttackAnimation());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void PointingStandingAnimation(){
		// Clips are played by name, so each must be added to this object's Animation component.
		gameObject.animation.Play(lookingAround.name);
	}

	void ReloadAnimation(){
		gameObject.animation.Play(reload.name);
	}

	IEnumerator AttackAnimation(){
		gameObject.animation.CrossFade(reload.name);
		
		yield return new WaitForSeconds(2f);
		
		gameObject.animation.Stop(reload.name);
		gameObject.animation.CrossFade(lookingAround.name);
		
		yield return new WaitForSeconds(gameObject.animation[lookingAround.name].length);
	}
}
