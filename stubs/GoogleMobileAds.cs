// A plain stand-in of the mobile ads SDK's types that src/GoogleMobileAds/Common names, not the SDK. Nothing
// here calls an ad server.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest {
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
