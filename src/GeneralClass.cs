/*
 * Static fields shared by all scenes; because they are static they keep their values across
 * SceneManager.LoadScene calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GeneralClass : MonoBehaviour {

	public static string level;
	public static int bloodpressurevalue = 100;
	public static string character;
	public static int pumpcount = 1;
	public static int germcount = 1;
	public static int minigameitem = 1;
	public static int noseitemcount = 1;
}
