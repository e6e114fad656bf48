/*
 * Builds a fresh level scene for each test through Level, then calls GameManager's hit handlers
 * with the level's Animator and checks the triggers set, the health bar texture, the player's clip
 * and Health_Player. MonoBehaviour.scene, PlayerPrefs and GameManager's part flags are static and
 * outlive each test. So each Level resets the ads flag, its first frame clears the part flags, and
 * the assembly attribute below keeps tests from running in parallel.
 */
using UnityEngine;
using Xunit;

// The scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The level scene as the engine builds it, after its first frame.</summary>
class Level
{
	public GameManager manager;
	public PlayerController player;
	public Animator anim;

	/// <summary>
	/// Reuses any ads manager left in the shared scene so Instance keeps pointing at one object,
	/// and clears gplusHidden so each level start must set it again.
	/// </summary>
	public Level ()
	{
		(DaldaLorAdsManager.Instance ?? new GameObject ().AddComponent<DaldaLorAdsManager> ()).gplusHidden = false;
		GameObject body = new GameObject ();
		body.AddComponent<AudioSource> ();
		anim = body.AddComponent<Animator> ();
		player = body.AddComponent<PlayerController> ();
		player.hurt = new AudioClip { name = "hurt" };
		player.die = new AudioClip { name = "die" };
		player.playerHealth = new GameObject ();
		player.playerHealth.AddComponent<GUITexture> ();
		GameObject level = new GameObject ();
		level.AddComponent<AudioSource> ();
		manager = level.AddComponent<GameManager> ();
		manager.t1 = new AudioClip { name = "t1" };
		manager.t2 = new AudioClip { name = "t2" };
		// Only the behaviours just added get Start; those left by earlier tests were started
		// already and only get Update.
		MonoBehaviour.RunFrame (0.02f);
	}

	/// <summary>
	/// Null until some hit sets the bar's texture, which the test for unflagged hits relies on.
	/// </summary>
	public string Bar { get { return player.playerHealth.GetComponent<GUITexture> ().texture?.name; } }
}

public class LevelTests
{
	[Fact]
	public void LevelStartHidesGplusPlaysT1AndClearsThePartFlags ()
	{
		GameManager.shoulders = GameManager.stomachs = GameManager.knee = GameManager.foot = GameManager.head = true;
		Level level = new Level ();
		Assert.True (DaldaLorAdsManager.Instance.gplusHidden);
		Assert.Equal ("t1", level.manager.audio.clip.name);
		Assert.True (level.manager.audio.isPlaying);
		Assert.False (GameManager.shoulders || GameManager.stomachs || GameManager.knee || GameManager.foot || GameManager.head);
		// instance follows the newest level's manager, so calls made through it reach this test's
		// level.
		Assert.Same (level.manager, GameManager.instance);
	}

	[Theory]
	[InlineData ("shoulders", "ShoulderHit1", "ShoulderHit1", "FallBack", "BackFinalDeath")]
	[InlineData ("stomachs", "StomachHit", "StomachHit", "FallFront", "FrontFinalDeath")]
	[InlineData ("knee", "KneeShot", "KneeShot", "FallFront", "FrontFinalDeath")]
	[InlineData ("foot", "FootShot", "FootHit", "FallBack", "BackFinalDeath")]
	public void ThreeHitsOnAPartHurtTwiceThenKill (string flag, string handler, params string[] triggers)
	{
		Level level = new Level ();
		typeof (GameManager).GetField (flag).SetValue (null, true);
		string[] bars = { "h5", "h3", "h1" }, clips = { "hurt", "hurt", "die" };
		for (int i = 0; i < 3; i++) {
			// Health_Player still reads 100 before each of the three hits, so the first two only
			// change the bar, trigger and clip, and the third sets 0.
			Assert.Equal (100, level.player.Health_Player);
			// Both the flag and the handler are looked up by name, so one test covers all four
			// parts.
			typeof (GameManager).GetMethod (handler).Invoke (GameManager.instance, new object[] { level.anim });
			Assert.Equal (bars [i], level.Bar);
			Assert.Equal (triggers [i], level.anim.triggers [i]);
			Assert.Equal (clips [i], level.player.audio.clip.name);
		}
		Assert.Equal (0, level.player.Health_Player);
		if (flag != "shoulders")
			Assert.True (level.manager.isDeath);
	}

	[Fact]
	public void HitsNeedTheirPartsFlagAndPartsCountApart ()
	{
		Level level = new Level ();
		GameManager.instance.ShoulderHit1 (level.anim);
		GameManager.instance.StomachHit (level.anim);
		GameManager.instance.KneeShot (level.anim);
		GameManager.instance.FootShot (level.anim);
		Assert.Empty (level.anim.triggers);
		Assert.Null (level.Bar);
		GameManager.shoulders = GameManager.stomachs = true;
		GameManager.instance.ShoulderHit1 (level.anim);
		GameManager.instance.StomachHit (level.anim);
		Assert.Equal (new[] { "ShoulderHit1", "StomachHit" }, level.anim.triggers);
		// One shoulder hit and one stomach hit leave health at 100, because each part counts its
		// own hits.
		Assert.Equal (100, level.player.Health_Player);
	}

	[Fact]
	public void AHeadShotKillsAtOnce ()
	{
		Level level = new Level ();
		GameManager.instance.HeadShot (level.anim);
		Assert.Equal ("headshot", Assert.Single (level.anim.triggers));
		Assert.Equal ("h1", level.Bar);
		Assert.Equal (0, level.player.Health_Player);
		Assert.True (GameManager.head);
	}

	[Fact]
	public void TheFailSoundPlaysT2 ()
	{
		Level level = new Level ();
		GameManager.instance.PlayFailSound ();
		Assert.Equal ("t2", level.manager.audio.clip.name);
		Assert.True (level.manager.audio.isPlaying);
	}
}
