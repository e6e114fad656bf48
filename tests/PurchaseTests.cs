/*
 * Drives DaldaLorInApps through the billing event: Buy raises purchaseSucceededEvent as a
 * completed purchase. Each test checks the ads flag or the TotalScore saved in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests
{
	// One store for all these tests: its Start registers with the billing stand-in's static event once.
	static readonly DaldaLorInApps store;

	static PurchaseTests ()
	{
		if (DaldaLorAdsManager.Instance == null)
			new GameObject ().AddComponent<DaldaLorAdsManager> ();
		store = new GameObject ().AddComponent<DaldaLorInApps> ();
		// Order matters: index 0 removes ads, and indexes 1 to 6 pair with the amounts in the
		// score test.
		store.allSkus = new[] { "noads", "coins1", "coins2", "coins3", "coins4", "coins5", "coins6" };
		MonoBehaviour.RunFrame (0.02f);
	}

	static void Buy (string productId)
	{
		GoogleBilling.CompletePurchase (new GooglePurchase { productId = productId });
	}

	[Fact]
	public void TheFirstSkuRemovesAds ()
	{
		DaldaLorAdsManager.Instance.adsRemoved = false;
		Buy (store.allSkus [0]);
		Assert.True (DaldaLorAdsManager.Instance.adsRemoved);
	}

	[Fact]
	public void EachScoreSkuAddsItsAmountToTheSavedTotal ()
	{
		// Each total is read just before its buy because PlayerPrefs is static and other tests add
		// to it; coins1, for example, adds 100000.
		int[] amounts = { 100000, 150000, 200000, 300000, 600000, 900000 };
		for (int i = 0; i < amounts.Length; i++) {
			int total = PlayerPrefs.GetInt (GamePrefs.TotalScore);
			Buy (store.allSkus [i + 1]);
			Assert.Equal (total + amounts [i], PlayerPrefs.GetInt (GamePrefs.TotalScore));
		}
	}

	[Fact]
	public void AnUnknownProductChangesNothing ()
	{
		int total = PlayerPrefs.GetInt (GamePrefs.TotalScore);
		Buy ("other");
		Assert.Equal (total, PlayerPrefs.GetInt (GamePrefs.TotalScore));
	}

	[Fact]
	public void NothingIsPaidWhileNoPurchaseIsMade ()
	{
		int total = PlayerPrefs.GetInt (GamePrefs.TotalScore);
		// With no purchase raised, a whole second of frames leaves the total alone.
		MonoBehaviour.RunFrame (1f);
		Assert.Equal (total, PlayerPrefs.GetInt (GamePrefs.TotalScore));
	}
}
