// Stand-in for the StartApp ad SDK: no network. loadAd loads one ad; showAd prints a loaded ad and
// uses it up; the back key shows a loaded ad and says so. Not StartApp's code.
namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded;

		public static void init()
		{
		}

		public static void loadAd()
		{
			loaded = true;
		}

		public static void showAd()
		{
			if (loaded)
				UnityEngine.StandIn.Print("ad: StartApp");
			loaded = false;
		}

		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			showAd();
			return true;
		}
	}
}
