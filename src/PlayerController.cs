using UnityEngine;

/// <summary>
/// The player: its health, the health bar that GameManager's hit handlers set, and its hurt and die
/// sounds. Other scripts reach it through the static myScript.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public static PlayerController myScript;

	public int Health_Player = 100;
	public GameObject playerHealth;
	public AudioClip hurt;
	public AudioClip die;

	void Awake ()
	{
		myScript = this;
	}

	public void PlayerHurtSound ()
	{
		audio.clip = hurt;
		audio.Play ();
	}

	public void PlayerDieSound ()
	{
		audio.clip = die;
		audio.Play ();
	}
}
