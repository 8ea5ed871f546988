/*
 * Makes a tk2d sprite flicker by switching between fully transparent and fully opaque white,
 * holding each for a random span of 0 to 1 second and starting a fresh coroutine after each cycle.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour 
{

	float time;
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		time = Random.Range(0.0f,1.0f);
		
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		time = Random.Range(0.0f,1.0f);
		yield return new WaitForSeconds(time);
		
		
		StartCoroutine(blinkEffect());
	}
}
