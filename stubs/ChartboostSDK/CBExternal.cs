// Stand-in for the Chartboost ad SDK (beside src/ChartboostSDK/CBEnums.cs): no network; caching an
// interstitial says with Debug.Log where it was cached.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;

		CBLocation(string name) => this.name = name;

		public static readonly CBLocation Default = new CBLocation("Default");

		public override string ToString() => name;
	}

	public static class CBExternal
	{
		public static void cacheInterstitial(CBLocation location) => Debug.Log("Chartboost interstitial cached at " + location);
	}
}
