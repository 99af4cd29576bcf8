/*
 * Runs the map screen. It stops background music and plays the ambulance sound, and its next
 * button leads to TreatmentScene after an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapScene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// BgSound may be absent, so it is checked before stopping. AmbulanceSound has no such
		// check and must exist in the scene.
		if(GameObject.Find("BgSound") != null)
		{
			GameObject.Find("BgSound").GetComponent<AudioSource>().Stop();
		}

		GameObject.Find("AmbulanceSound").GetComponent<AudioSource>().Play();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void ShowNextBtn()
	{
			GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
	}
	void NextBtn()
	{
        AdsManager.Instance.Show_Unity_Skippable();
		print("Next Level...!!!");
		SceneManager.LoadScene("TreatmentScene");
	}
}
