/*
 * Credits Google Play purchases in a Unity scene: Start subscribes the handler to GoogleBilling's
 * success event, and the handler matches the product id against allSkus, removing ads for index 0
 * or adding a fixed amount to the TotalScore int in PlayerPrefs for indexes 1 to 6.
 */
using UnityEngine;


public class DaldaLorInApps : MonoBehaviour
{
	public string[] allSkus;
	public string key;
	private static DaldaLorInApps _instance;

	public static DaldaLorInApps Instance 
	{
		get {
			// Found by scene search on first access and cached, so it is null if no such component
			// exists.
			if (_instance == null)
				_instance = FindObjectOfType<DaldaLorInApps>();
			return _instance;
		}	
	}

	void Start ()
	{
		GoogleBilling.purchaseSucceededEvent += purchaseSucessEvent;
	}

	public void purchaseSucessEvent (GooglePurchase purchase)
	{
		Debug.Log ("Purchased successfully");
		// Ids are compared in order and an unmatched id changes nothing; allSkus needs seven
		// entries to reach the last branch.
		if (purchase.productId == allSkus [0]) {
			DaldaLorAdsManager.Instance.RemoveAds ();
		} else if (purchase.productId == allSkus [1]) {
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+100000);
		} else if (purchase.productId == allSkus [2]) {
			// For example, a stored score of 50000 becomes 200000.
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+150000);
		} else if (purchase.productId == allSkus [3]) {
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+200000);
		} else if (purchase.productId == allSkus [4]) {
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+300000);
		} else if (purchase.productId == allSkus [5]) {
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+600000);
		} else if (purchase.productId == allSkus [6]) {
			int score = PlayerPrefs.GetInt(GamePrefs.TotalScore);
			PlayerPrefs.SetInt(GamePrefs.TotalScore,score+900000);
		}
	}




}
