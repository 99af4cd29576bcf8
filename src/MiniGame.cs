/*
 * Drives the bin mini game. Start tags the level for ColliderHandler and waits for binfront's
 * 5-second slide. HandlePointer then moves a pointer and an enabled collider from item1 to item5
 * as ColliderHandler reports each binned item.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MiniGame : MonoBehaviour {

    public static MiniGame instance;
    static int pointerindex;
    static int itemindex;
	public GameObject[] minigamearr;
	void Start () {
        // Unity's == treats a destroyed component as null, so after the scene reloads the new
        // component takes over instance.
        if (instance == null)
        {
            instance = this;
        }
        pointerindex = 0;
        itemindex = 1;
        GeneralClass.level = "MiniGame";
        iTween.MoveTo(GameObject.Find("binfront"), iTween.Hash("x", 2.090768f, "y", -2.613966f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "HandlePointer", "oncompletetarget", gameObject));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Hides all pointers, shows and animates the one at pointerindex and enables item{itemindex}.
    /// The first call, from the tween, shows minigamearr[0] and item1; the fifth shows
    /// minigamearr[4] and item5.
    /// </summary>
    public void HandlePointer()
    {

        HandlePointerColor();
        minigamearr[pointerindex].GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
        minigamearr[pointerindex].AddComponent<DownArrowEffect>();
        GameObject.Find("item" + itemindex).GetComponent<BoxCollider>().enabled = true;
        pointerindex++;
        itemindex++;

    }
    public void ShowNextBtn()
    {
		        print("ShowNextBtn MiniGame");
		// Index 4 is the fifth pointer, the one left visible by the last HandlePointer call, so
		// minigamearr needs at least five entries.
		minigamearr[4].GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
    }
	void NextBtn()
	{
		print("Next Level...!!!");
		SceneManager.LoadScene("MapScene");
	}
    void HandlePointerColor()
    {
        for (int i = 0; i < minigamearr.Length; i++) {
                    minigamearr[i].GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

    }
}
