/*
 * Static string fields here are read through the class itself, not through an instance; Start and
 * Update are empty, so the attached component does nothing at runtime.
 */
using UnityEngine;

public class GamePrefs : MonoBehaviour {

	public static string CurrenLevel_Count = "nulll1";
	public static string GameScore = "nulll2";
	public static string TotalScore = "nulll3";
	public static string LevelsUnLocked= "nulll4";
	public static string CharUnLocked= "nulll5";
	public static string Char2UnLocked= "nulll6";
	public static string Char3UnLocked= "nulll7";
	public static string Char4UnLocked= "nulll8";
	public static string Char5UnLocked= "nulll9";
	public static string Char6UnLocked= "nulll10";

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
