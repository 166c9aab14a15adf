/*
 * Every delay seconds picks an animator "random" value in 0 to upperLimit minus one (0 to 10 by
 * default) and, after a random wait between durationMin and durationMax, sets it back to 0.
 */
using UnityEngine;
using System.Collections;

//Script attached to main patient light sprite - animations are called randomly, then return to idle
public class RandomisePatientAnimations : MonoBehaviour {
	private Animator anim;
	public float delay;
	public float durationMax;
	public float durationMin;
	private float nextAction;
	public int upperLimit = 11;

	void Start () {
		anim = GetComponent<Animator>();
	}
	
	void Update () {
		if (Time.time > nextAction)
		{
			GenerateAction();
			// Steps from the previous schedule rather than from Time.time, so a late frame
			// triggers catch-up actions on the following frames.
			nextAction += delay;
		}
	}
	
	void GenerateAction(){
		int randNum = Random.Range(0,upperLimit);
		anim.SetInteger("random",randNum);
		StartCoroutine (ResetToIdle ());
	}
	
	IEnumerator ResetToIdle(){
		float duration = Random.Range (durationMin, durationMax);
		yield return new WaitForSeconds(duration);
		anim.SetInteger("random", 0);
	}
}
