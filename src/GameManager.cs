/*
 * Plays the intro clip, clears the static body-zone flags and publishes itself as instance on
 * Start, then turns reported hits into player feedback. Each zone method runs only while its
 * static flag is true, which other code must set. A per-zone counter picks the response: the first
 * hit plays the hurt sound, shows the "h5" texture and a hit trigger; the second plays a fall
 * trigger with "h3"; any later hit plays the death sound, "h1", a final-death trigger and sets
 * Health_Player to 0.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {

	public AudioClip t1;
	public AudioClip t2; 
	public bool isDeath;
	/// <summary>
	/// Static, so one value per zone is shared by every GameManager; Start clears them all to
	/// false.
	/// </summary>
	public static bool shoulders = false;
	public static bool stomachs = false;
	public static bool knee = false;
	public static bool foot = false;
	public static bool head = false;
	
	/// <summary>
	/// Set only at the end of Start, so code that reads it before then gets null or an earlier
	/// instance.
	/// </summary>
	public static GameManager instance;
	
	public Animator AiAnim;
	public Animator playeAnim;
	
	/// <summary>
	/// These counters are per instance and Start does not reset them; they begin at 0 only when the
	/// component is created.
	/// </summary>
	int shoulderHitCount = 0;
	
	int StomachHitCount = 0;
	
	int KneeShotCount = 0;
	
	int FootShotCount = 0;
	
	
	void Awake()
	{
		DaldaLorAdsManager.Instance.HideGplus ();
	}

		
	// Use this for initialization
	void Start () {
		audio.clip= t1;
		audio.Play();
		isDeath = false;
		shoulders = false;
		stomachs = false;
		foot = false;
		knee = false;
		head = false;
		
		if(GunMenu.CharSelect == 1)
		{
			
		}
		instance = this;
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Skips the head flag check and the counters, so one call always kills the player.
	/// </summary>
	public void HeadShot(Animator anim){

		head = true;
		
		PlayerController.myScript.PlayerDieSound ();
		anim.SetTrigger("headshot");
		PlayerController.myScript.Health_Player = 0;
		PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h1") as Texture2D;
		

	}
	public void ShoulderHit1(Animator anim)
	{
		// When the flag is false, nothing plays and shoulderHitCount stays unchanged.
		if(shoulders)
		{
			// Example: counts 0, 1, 2 give ShoulderHit1, then FallBack, then BackFinalDeath; from
			// 3 on, each call repeats the death branch while the count keeps rising.
			if(shoulderHitCount == 0)
			{ 
				PlayerController.myScript.PlayerHurtSound ();
				
				Debug.Log(anim.GetCurrentAnimatorStateInfo(0));
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h5") as Texture2D;
				anim.SetTrigger("ShoulderHit1");
				shoulderHitCount++;
				
			}
			else if(shoulderHitCount == 1)
			{
				PlayerController.myScript.PlayerHurtSound ();
				
				anim.SetTrigger("FallBack");
				
				shoulderHitCount++;
				
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h3") as Texture2D;
				
			}
			else
			{ 
				PlayerController.myScript.PlayerDieSound ();

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h1") as Texture2D;
					
				anim.SetTrigger("BackFinalDeath");

				shoulderHitCount++;

				PlayerController.myScript.Health_Player = 0;
			}
			
			
		}
		
	}
	
	public void StomachHit(Animator anim)
	{
		// Logs the state hash before the flag check, so it appears even when stomachs is false.
		Debug.Log("Cur"+anim.GetCurrentAnimatorStateInfo(0).nameHash);
		if(stomachs)
		{
			if(StomachHitCount == 0)
			{
				PlayerController.myScript.PlayerHurtSound ();
				
				
				anim.SetTrigger("StomachHit");
				StomachHitCount++;
				
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h5") as Texture2D;
			}
			else if(StomachHitCount == 1)
			{
				PlayerController.myScript.PlayerHurtSound ();
				
				
				anim.SetTrigger("FallFront");
				
				StomachHitCount++;
				
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h3") as Texture2D;
				
				
			}
			else
			{ 
				PlayerController.myScript.PlayerDieSound ();

				isDeath = true;

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h1") as Texture2D;
				
				anim.SetTrigger("FrontFinalDeath");
				
				StomachHitCount++;

				PlayerController.myScript.Health_Player = 0;
			}
			
		}
		
		
	}
	/// <summary>
	/// Same three-step counter as StomachHit, with FallFront and FrontFinalDeath triggers.
	/// </summary>
	public void KneeShot(Animator anim) 
	{
		if(knee)
		{
			if(KneeShotCount == 0)
			{
				PlayerController.myScript.PlayerHurtSound ();
				
				
				anim.SetTrigger("KneeShot");
				KneeShotCount++;
				
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h5") as Texture2D;
			}
			else if(KneeShotCount == 1)
			{ 
				PlayerController.myScript.PlayerHurtSound ();

				anim.SetTrigger("FallFront");
				KneeShotCount++;

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h3") as Texture2D;
				
				
			}
			else
			{
				PlayerController.myScript.PlayerDieSound ();

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h1") as Texture2D;
				isDeath = true;
				
				anim.SetTrigger("FrontFinalDeath");
				
				KneeShotCount++;

				PlayerController.myScript.Health_Player = 0;
			}
			
		}
		
	}
	/// <summary>
	/// The second and final steps use the back-fall triggers, FallBack and BackFinalDeath.
	/// </summary>
	public void FootShot(Animator anim) 
	{
		if(foot)
		{
			if(FootShotCount == 0)
			{
				PlayerController.myScript.PlayerHurtSound ();
				
				
				anim.SetTrigger("FootHit");
				FootShotCount++;
				
				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h5") as Texture2D;
			}
			else if(FootShotCount == 1)
			{ 
				PlayerController.myScript.PlayerHurtSound ();

				anim.SetTrigger("FallBack");
				FootShotCount++;

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h3") as Texture2D;
				
				
			}
			else
			{ 
				PlayerController.myScript.PlayerDieSound ();

				PlayerController.myScript.playerHealth.GetComponent<GUITexture>().texture = Resources.Load("h1") as Texture2D;
				isDeath = true;
				
				anim.SetTrigger("BackFinalDeath");
				
				FootShotCount++;

				PlayerController.myScript.Health_Player = 0;
			}
			
		}
		
	}

	/// <summary>
	/// Uses the same AudioSource as Start, so setting t2 replaces the intro clip t1 on that source.
	/// </summary>
	public void PlayFailSound(){
		audio.clip = t2;
		audio.Play ();
	}
	
}
