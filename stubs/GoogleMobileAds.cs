/*
 * Stand-in for the Google Mobile Ads plug-in: a plain replacement of what the ads script calls.
 * No ad is fetched or shown: a load with an ad unit id succeeds, one without fails, and a shown
 * interstitial is closed at once.
 */
using System;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	public class AdView {
		readonly string adUnitId;
		protected bool loaded;
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		protected AdView (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			if (string.IsNullOrEmpty(adUnitId)) {
				if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
				return;
			}
			loaded = true;
			Raise(AdLoaded);
		}

		protected void Raise (EventHandler<EventArgs> handler) {
			if (handler != null) handler(this, EventArgs.Empty);
		}

		protected void ShowAndClose () {
			Raise(AdOpened);
			Raise(AdClosing);
			Raise(AdClosed);
		}
	}

	public class BannerView : AdView {
		public readonly AdSize adSize;
		public readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) {
			this.adSize = adSize;
			this.position = position;
		}
	}

	public class InterstitialAd : AdView {
		public InterstitialAd (string adUnitId) : base(adUnitId) {
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (!loaded) return;
			loaded = false;
			ShowAndClose();
		}
	}
}
