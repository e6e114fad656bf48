// Stand-in for the ads and Google+ manager (ad and sign-in services are not rebuilt here): it only
// records what it was asked.
using UnityEngine;

public class DaldaLorAdsManager : MonoBehaviour
{
	public bool adsRemoved;
	public bool gplusHidden;
	private static DaldaLorAdsManager _instance;

	public static DaldaLorAdsManager Instance
	{
		get {
			if (_instance == null)
				_instance = FindObjectOfType<DaldaLorAdsManager>();
			return _instance;
		}
	}

	public void RemoveAds ()
	{
		adsRemoved = true;
	}

	public void HideGplus ()
	{
		gplusHidden = true;
	}
}
