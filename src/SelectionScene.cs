/*
 * Slides the selection panel into view over 0.5 seconds. A character choice stores its name in
 * GeneralClass.character and loads PoolScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectionScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("selection"), iTween.Hash("x", 0.03834844f, "y", 1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Character1()
	{
		print("Character 1");
		// PoolScene compares these strings literally, so changing one here needs the same change
		// there.
		GeneralClass.character = "Character1";
		SceneManager.LoadScene("PoolScene");
	}
	void Character2()
	{
		print("Character 2");
		GeneralClass.character = "Character2";
		SceneManager.LoadScene("PoolScene");
	}
	void Character3()
	{
		print("Character 3");
		GeneralClass.character = "Character3";
		SceneManager.LoadScene("PoolScene");
	}
}
