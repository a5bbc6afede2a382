// Stand-in for the ad service's wrapper: it shows no ads. It keeps whether a banner is up and how many
// ads were loaded and shown, and writes a line for each call to standard output.
using System;

namespace StartApp {
	public class StartAppWrapper {
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { BOTTOM }
		
		public static bool bannerUp;
		public static int adsLoaded, adsShown;
		
		public static void addBanner(BannerType type, BannerPosition position) {
			bannerUp = true;
			Console.WriteLine("ad: banner " + type + " " + position);
		}
		
		public static void removeBanner() {
			bannerUp = false;
			Console.WriteLine("ad: banner removed");
		}
		
		public static void loadAd() {
			adsLoaded++;
			Console.WriteLine("ad: load");
		}
		
		public static void showAd() {
			adsShown++;
			Console.WriteLine("ad: show");
		}
	}
}
