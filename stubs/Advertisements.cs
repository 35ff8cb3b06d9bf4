// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network. Ready once initialised;
// Show prints the ad. Not Unity's code.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			if (initialized)
				StandIn.Print("ad: Unity Ads");
		}
	}
}
