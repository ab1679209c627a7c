// Stand-in for the Heyzap ad SDK: no network and no ads; each call says with Debug.Log what it did.
// A rewarded (incentivized) ad is available once fetched and until it is shown.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags) => Debug.Log("Heyzap started: " + publisherId + ", flags " + flags);

		public static void SetGdprConsent(bool consent) => Debug.Log("Heyzap GDPR consent " + (consent ? "given" : "refused"));
	}

	public class HZBannerShowOptions
	{
		public const string POSITION_TOP = "top";
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions showOptions) => Debug.Log("Heyzap banner shown at the " + showOptions.Position);

		public static void Hide() => Debug.Log("Heyzap banner hidden");
	}

	public static class HZIncentivizedAd
	{
		static bool fetched;

		public static void Fetch()
		{
			fetched = true;
			Debug.Log("Heyzap rewarded ad fetched");
		}

		public static bool IsAvailable() => fetched;

		public static void Show()
		{
			Debug.Log(fetched ? "Heyzap rewarded ad shown" : "Heyzap rewarded ad: none to show");
			fetched = false;
		}
	}

	public static class HZInterstitialAd
	{
		public static void Show() => Debug.Log("Heyzap interstitial shown");
	}
}
