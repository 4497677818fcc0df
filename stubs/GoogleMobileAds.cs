// A plain stand-in for the Google Mobile Ads plug-in, which no registry serves: it shows no ad, it
// keeps and prints what was loaded and shown.
using System;

namespace GoogleMobileAds.Api {

	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}

	/// <summary>What the banner and the interstitial share: the unit, the loaded request, shown or not.</summary>
	public class AdUnit {
		public string adUnitId;
		public AdRequest request;
		public bool shown;

		public void LoadAd (AdRequest request) {
			this.request = request;
			Console.WriteLine($"ad: {GetType().Name} {adUnitId} loaded");
		}

		public void Show () {
			shown = true;
			Console.WriteLine($"ad: {GetType().Name} {adUnitId} shown");
		}
	}

	public class BannerView : AdUnit {
		public AdSize size;
		public AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void Destroy () {
			Console.WriteLine($"ad: BannerView {adUnitId} destroyed");
		}
	}

	public class InterstitialAd : AdUnit {
		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}
	}
}
