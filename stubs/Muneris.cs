// Stand-in for the Muneris SDK (ads, analytics and store; not rebuilt): it keeps the callbacks
// and logs the app events reported. It never delivers a purchase or a video by itself.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Muneris {
	public interface IMunerisCallback {
	}

	[AttributeUsage (AttributeTargets.Interface)]
	public class MunerisInterfaceAttribute : Attribute {
		public string AndroidProxyClass;
		public string IosProxyClass;
		public string UnityHandlerClass;
	}

	public static class Muneris {
		static List<IMunerisCallback> callbacks = new List<IMunerisCallback> ();

		public static void AddCallback (IMunerisCallback callback, string[] callbackTypes) {
			callbacks.Add (callback);
		}
	}

	public class Message { }
	public class TextMessage { }
	public class MunerisCallbackUnityMessage { }
}

namespace Muneris.AppEvent {
	public static class AppEvents {
		public static List<string> reported = new List<string> ();

		public static void Report (string eventName) {
			Debug.Log ("app event: " + eventName);
			reported.Add (eventName);
		}
	}
}

namespace Muneris.Takeover {
	public class TakeoverEvent {
		public string Event;
	}

	public class TakeoverException { }
}

namespace Muneris.VirtualStore {
	public class ProductMessage {
		public List<ProductPackageBundle> ProductPackageBundles = new List<ProductPackageBundle> ();
	}

	public class ProductPackageBundle {
		public Product Product;
	}

	public class Product {
		public string ProductId;
	}

	public class ProductPackage { }
	public class VirtualStoreException { }
}

namespace Muneris.AppState {
	public class AppStateBackupException { }
	public class AppStateRestoreException { }
	public class AppStateConflict { }
}

namespace Muneris.AppVersionCheck {
	public class NewAppVersion { }
}

namespace Muneris.BannerAd {
	public class BannerAdEvent { }
	public class BannerAdResponse { }
	public class BannerAdException { }
}

namespace Muneris.Facebook {
	public class FacebookApiException { }
	public class FacebookSessionException { }
	public class FacebookDialogException { }
}

namespace Muneris.GooglePlus {
	public class GooglePlusSessionException { }
	public class PlusOneButton { }
}

namespace Muneris.Membership {
	public class Member { }
	public class Identity { }
	public class Profile { }
	public class MembershipException { }
}

namespace Muneris.PushNotification {
	public class PushMessage { }
	public class GooglePushRegistrationException { }
	public class ApplePushRegistrationException { }
}

namespace Muneris.SinaWeibo {
	public class SinaWeiboSessionException { }
}

namespace Muneris.TinyId {
	public class TinyIdException { }
}
