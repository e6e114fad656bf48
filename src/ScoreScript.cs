/*
 * Awards a level-completion bonus once when the object starts, and saves it. Start reads the
 * completed-level count from PlayerPrefs. LevelScore then adds a bonus to GameScore, shows it and
 * saves it. Finally it schedules ScoreDelay 0.1 s later, which adds GameScore onto the stored
 * running total and shows that total, so each Start adds to the saved total once.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour 
{
	public int GameScore;
	public int CompletedLevel;
	int TotalScore;

	public GUIText ScoreText;
	public GUIText TotalScoreText;

	// Use this for initialization
	void Start () 
	{
		CompletedLevel=PlayerPrefs.GetInt (GamePrefs.CurrenLevel_Count);
		LevelScore();
	}
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Counts of 5 or less, including zero and negatives, take the first branch. Counts 6, 12, 18,
	/// 24 and 30 have their own amounts, and counts above 30 add nothing. Example: a count of 9
	/// adds 24000.
	/// </summary>
	void LevelScore()
	{
		if (CompletedLevel<=5) 
		{
			GameScore +=8000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel>=7 && CompletedLevel<=11)
		{
			GameScore+=24000;
			PlayerPrefs.SetInt (GamePrefs.GameScore,GameScore);
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel>=13 && CompletedLevel<=17)
		{
			GameScore+=48000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel>=19 && CompletedLevel<=23)
		{
			GameScore+=75000;
			PlayerPrefs.SetInt (GamePrefs.GameScore,GameScore);
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel>=25 && CompletedLevel<=29)
		{
			GameScore+=100000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel==6)
		{
			GameScore+=10000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel==12)
		{
			GameScore+=30000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel==18)
		{
			GameScore+=60000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel==24)
		{
			GameScore+=75000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}
		else if (CompletedLevel==30)
		{
			GameScore+=100000;
			print (" Game Score : "+PlayerPrefs.GetInt(GamePrefs.GameScore));
		}

		ScoreText.text=GameScore.ToString ();
		// The font scales with screen width; for example, a screen 1040 pixels wide gives size 40.
		ScoreText.fontSize = Screen.width/26;
		PlayerPrefs.SetInt(GamePrefs.GameScore,GameScore);

		Invoke ("ScoreDelay", 0.1f);
	}

	void ScoreDelay()
	{
		// Example: a stored total of 50000 plus a GameScore of 8000 saves 58000.
		TotalScore=PlayerPrefs.GetInt(GamePrefs.TotalScore);
		TotalScore=TotalScore+GameScore;
		TotalScoreText.text=TotalScore.ToString();
		TotalScoreText.fontSize = Screen.width/26;

		PlayerPrefs.SetInt(GamePrefs.TotalScore,TotalScore);
	}
}
