/*
 * While a rotation runs, the static isSlideEffectDone flag, shared by all instances, is false, and
 * rotateDone sets it back to true. slideEffect waits 0.5 s, starts an iTween rotation on the given
 * axis, and after time seconds removes this component from the object.
 */
using UnityEngine;
using System.Collections;


public class SlideEffect : MonoBehaviour {

	public static bool isSlideEffectDone = true;

	public SlideEffect(float angle, float time, float speed, string axis){

	
	this.angle = angle;
	this.time = time;
	this.axis = axis;
	this.speed = speed;

	}

	float angle, time;
	float speed;
	string axis;
	// Use this for initialization
	void Start () 
	{

	}



	IEnumerator slideEffect (float angle, float time, float speed, string axis)
	{	
		isSlideEffectDone = false;

		yield return new WaitForSeconds (0.5f);
	
		iTween.RotateTo (gameObject,  iTween.Hash (axis, angle,  "time", time,"speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));

		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());

	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect(){
	
	angle = 0;
	speed = 0;
	time = 0;
	axis = null;
	}

	void Update () {
	
	}

}
