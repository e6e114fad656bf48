/*
 * Builds a score screen after setting the completed level. Its first frame must show the level's
 * bonus at font size 40 and save it as GameScore, while TotalScore grows only in a later frame.
 */
using UnityEngine;
using Xunit;

public class ScoreTests
{
	/// <summary>
	/// Rows sit on both sides of each step: levels 6 and 7 give 10000 and 24000, levels 24 and 25
	/// give 75000 and 100000, and level 31 gives 0.
	/// </summary>
	[Theory]
	[InlineData (5, 8000)]
	[InlineData (6, 10000)]
	[InlineData (7, 24000)]
	[InlineData (12, 30000)]
	[InlineData (13, 48000)]
	[InlineData (18, 60000)]
	[InlineData (19, 75000)]
	[InlineData (24, 75000)]
	[InlineData (25, 100000)]
	[InlineData (30, 100000)]
	[InlineData (31, 0)]
	public void ACompletedLevelScoresItsBonusAndAddsItToTheTotalAfterTheDelay (int completedLevel, int bonus)
	{
		PlayerPrefs.SetInt (GamePrefs.CurrenLevel_Count, completedLevel);
		Screen.width = 1040;
		GameObject screen = new GameObject ();
		ScoreScript score = screen.AddComponent<ScoreScript> ();
		score.ScoreText = screen.AddComponent<GUIText> ();
		score.TotalScoreText = new GameObject ().AddComponent<GUIText> ();
		int total = PlayerPrefs.GetInt (GamePrefs.TotalScore);
		MonoBehaviour.RunFrame (0.02f);
		Assert.Equal (bonus.ToString (), score.ScoreText.text);
		Assert.Equal (40, score.ScoreText.fontSize);
		Assert.Equal (bonus, PlayerPrefs.GetInt (GamePrefs.GameScore));
		MonoBehaviour.RunFrame (0.05f);
		Assert.Equal (total, PlayerPrefs.GetInt (GamePrefs.TotalScore));
		MonoBehaviour.RunFrame (0.1f);
		Assert.Equal (total + bonus, PlayerPrefs.GetInt (GamePrefs.TotalScore));
		Assert.Equal ((total + bonus).ToString (), score.TotalScoreText.text);
		Assert.Equal (40, score.TotalScoreText.fontSize);
	}
}
