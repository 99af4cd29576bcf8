/*
 * Scrolls the renderer's texture along x at a constant rate, puts two named particle systems at
 * sorting order 50 and starts them, and puts the texture back to its original offset when
 * disabled.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour 
{	
	/// <summary>
	/// Texture widths per second; 0.5 means one full wrap every two seconds.
	/// </summary>
	public float speed = 0.5F;
	/// <summary>
	/// Needed because sharedMaterial is shared with every renderer that uses the material.
	/// </summary>
	private Vector2 savedOffset;
	
	void Start () 
	{
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		// GameObject.Find returns null if no object has this name, and the next call then throws.
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

	}
	void Update () 
	{
		// Mathf.Repeat wraps into [0,1): at Time.time 3 and speed 0.5, 1.5 becomes 0.5.
		float offset = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :"+offset);
		Vector2 offsetX = new Vector2 (offset,0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offsetX);
	}
	
	void OnDisable () 
	{
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
