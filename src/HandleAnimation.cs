/*
 * Callbacks used alongside PoolScene. They reveal or hide the chosen doctor through
 * PoolScene.instance, which must already be set. They also show and enable the next button, stop
 * the ambulance sound and slide the button, and hide the pump sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class HandleAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ShowNextBtn()
	{
        PoolScene.instance.HandledrCharacter();
                    GameObject.Find("PushSound").GetComponent<AudioSource>().Play();
			GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
	}
	void NextBtn()
	{
        // An ad is requested before the doctor is hidden again and MiniGame loads.
        AdsManager.Instance.Show_Unity_Prority_ChartBoost();
        PoolScene.instance.ResetHandledrCharacter();
		print("Next Level...!!!");
		SceneManager.LoadScene("MiniGame");
	}
    void HandleAmbulance()
    {
        GameObject.Find("AmbulanceSound").GetComponent<AudioSource>().Stop();
		// Slides nextbtn to y = -0.5 over 2 seconds at constant speed.
		iTween.MoveTo(GameObject.Find("nextbtn"), iTween.Hash("y", -0.5f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));

    }
	void HandlePumpPracer()
	{
		GameObject.Find("pumppracer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	}
}
