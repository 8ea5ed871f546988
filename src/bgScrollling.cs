/*
 * Scrolls the main texture sideways on the shared material, and starts the "collision" and
 * "partical1" particle systems drawn at sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
	
	public float speed;
	Vector2 savedOffset;
	
	void Start () {
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder =50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder =50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	void Update () {
		// Mathf.Repeat keeps the offset in [0, 1); for example, speed 0.3 at 4 s gives 0.2.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :"+x);//X1 :0-1
		Vector2 offset = new Vector2 (x, 0);
		
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
		
	}
	
	/// <summary>
	/// Changes through sharedMaterial persist on the material itself, so the offset saved in Start
	/// is put back here.
	/// </summary>
	void OnDisable () {
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
