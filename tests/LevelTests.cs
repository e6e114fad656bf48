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
		MonoBehaviour.RunFrame (0.02f);
	}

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
		Assert.Same (level.manager, GameManager.instance);
	}
}
