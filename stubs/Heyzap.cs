// Stand-in for the Heyzap ad SDK: no network. After start, fetch loads one ad of its kind, and
// show prints it and uses it up. Not Heyzap's code.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 1;
		static bool started;

		public static void start(string publisherId, int options)
		{
			started = true;
		}

		internal static void Fetch(ref bool loaded)
		{
			loaded |= started;
		}

		internal static void Show(ref bool loaded, string kind)
		{
			if (loaded)
				UnityEngine.StandIn.Print("ad: Heyzap " + kind);
			loaded = false;
		}

		internal static void Reset()
		{
			started = false;
			HZVideoAd.loaded = HZInterstitialAd.loaded = false;
		}
	}

	public static class HZVideoAd
	{
		internal static bool loaded;

		public static void fetch() { HeyzapAds.Fetch(ref loaded); }
		public static bool isAvailable() { return loaded; }
		public static void show() { HeyzapAds.Show(ref loaded, "video"); }
	}

	public static class HZInterstitialAd
	{
		internal static bool loaded;

		public static void fetch() { HeyzapAds.Fetch(ref loaded); }
		public static bool isAvailable() { return loaded; }
		public static void show() { HeyzapAds.Show(ref loaded, "interstitial"); }
	}
}
