// Stand-in for the Chartboost SDK: there is no ad network here, so no interstitial is ever cached.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString () { return "Default"; }
	}

	public static class Chartboost
	{
		public static bool hasInterstitial (CBLocation location) { return false; }
		public static void cacheInterstitial (CBLocation location) { Console.WriteLine("chartboost: cache interstitial at " + location); }
		public static void showInterstitial (CBLocation location) { Console.WriteLine("chartboost: show interstitial at " + location); }
	}
}
