// The start: plays the engine's part. It builds the level scene with its inspector values, runs frames,
// touches the two buttons and makes the calls that the game's other scripts would, then the score scene.
using System;
using UnityEngine;

// DaldaLorAdsManager.Instance finds this object with FindObjectOfType, so it has to exist before
// the level start is printed, or Instance is null.
new GameObject ().AddComponent<DaldaLorAdsManager> ();
GameObject player = new GameObject ();
AudioSource playerAudio = player.AddComponent<AudioSource> ();
Animator playerAnim = player.AddComponent<Animator> ();
// AddComponent runs Awake at once, which makes this PlayerController myScript; its audio property
// finds the AudioSource added just above on the same object.
PlayerController controller = player.AddComponent<PlayerController> ();
controller.hurt = new AudioClip { name = "hurt" };
controller.die = new AudioClip { name = "die" };
controller.playerHealth = new GameObject ();
GUITexture healthBar = controller.playerHealth.AddComponent<GUITexture> ();

GameObject level = new GameObject ();
AudioSource levelAudio = level.AddComponent<AudioSource> ();
GameManager manager = level.AddComponent<GameManager> ();
manager.t1 = new AudioClip { name = "t1" };
manager.t2 = new AudioClip { name = "t2" };
manager.playeAnim = playerAnim;

Trigger1 button1 = new GameObject ().AddComponent<Trigger1> ();
button1.wheelTexture = new GameObject ().AddComponent<GUITexture> ();
button1.wheelTexture.pixelInset = new Rect (0, 0, 100, 100);
Trigger2 button2 = new GameObject ().AddComponent<Trigger2> ();
button2.wheelTexture = new GameObject ().AddComponent<GUITexture> ();
button2.wheelTexture.pixelInset = new Rect (900, 0, 100, 100);
Screen.width = 1040;

// The first frame runs Start once on each behaviour added so far, then Update, so the level's clip
// and the ads flag are set by the print below.
MonoBehaviour.RunFrame (0.02f);
Console.WriteLine ("Level start: G+ hidden " + DaldaLorAdsManager.Instance.gplusHidden + ", clip " + levelAudio.clip.name + " playing " + levelAudio.isPlaying);

foreach (float x in new float[] { 50, 950 })
	foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended }) {
		// The touch array is replaced each frame; x 50 falls inside button1's inset (0 ≤ 50 < 100)
		// and x 950 inside button2's (900 ≤ 950 < 1000).
		Input.touches = new[] { new Touch { fingerId = 0, phase = phase, position = new Vector2 (x, 50) } };
		MonoBehaviour.RunFrame (0.02f);
		Console.WriteLine ("Touch " + phase + " at x " + x + ": Is_Trigger1 " + button1.Is_Trigger1 + ", Is_Trigger2 " + button2.Is_Trigger2);
	}

void Hits (string part, Action<Animator> hit)
{
	controller.Health_Player = 100; // a new life for each part
	// Hits go on until Health_Player is no longer above 0; as LevelTests shows, a flagged part's
	// first two hits keep it at 100 and the third sets 0.
	for (int i = 1; controller.Health_Player > 0; i++) {
		hit (playerAnim);
		Console.WriteLine (part + " hit " + i + ": health bar " + healthBar.texture.name + ", trigger " + playerAnim.triggers [playerAnim.triggers.Count - 1]
			+ ", clip " + playerAudio.clip.name + ", Health_Player " + controller.Health_Player);
	}
}
// A part's handler sets no trigger unless its static flag is true, so each flag is raised before
// its hits.
GameManager.shoulders = true;
Hits ("Shoulder", GameManager.instance.ShoulderHit1);
GameManager.stomachs = true;
Hits ("Stomach", GameManager.instance.StomachHit);
GameManager.knee = true;
Hits ("Knee", GameManager.instance.KneeShot);
GameManager.foot = true;
Hits ("Foot", GameManager.instance.FootShot);
// HeadShot needs no flag raised here, and one hit takes health to 0.
Hits ("Head", GameManager.instance.HeadShot);
GameManager.instance.PlayFailSound ();
Console.WriteLine ("Fail: clip " + levelAudio.clip.name + " playing " + levelAudio.isPlaying);

// ScoreScript reads this completed-level count on its first frame; level 12 scores 30000 per
// ScoreTests.
PlayerPrefs.SetInt (GamePrefs.CurrenLevel_Count, 12);
GameObject scoreScreen = new GameObject ();
ScoreScript score = scoreScreen.AddComponent<ScoreScript> ();
score.ScoreText = scoreScreen.AddComponent<GUIText> ();
score.TotalScoreText = new GameObject ().AddComponent<GUIText> ();
MonoBehaviour.RunFrame (0.02f);
Console.WriteLine ("Level 12 complete: score " + score.ScoreText.text + " (font " + score.ScoreText.fontSize + ")");
// The total is saved by a call that comes due only later, so this longer frame moves time far
// enough for it to run.
MonoBehaviour.RunFrame (0.1f);
Console.WriteLine ("Total " + score.TotalScoreText.text + ", saved " + PlayerPrefs.GetInt (GamePrefs.TotalScore));
