// Stand-in for the Reign plugin: the store page and the message box, as in the editor.
using UnityEngine;

namespace Reign {
	public enum MarketingStores { GooglePlay }

	public class MarketingDesc {
		public string Editor_URL, Win8_PackageFamilyName, iOS_AppID, BB10_AppID, Android_GooglePlay_BundleID;
		public MarketingStores Android_MarketingStore;
	}

	public static class MarketingManager {
		public static void OpenStoreForReview (MarketingDesc desc) => Application.OpenURL(desc.Editor_URL);
	}

	public static class MessageBoxManager {
		public static void Show (string title, string message) => System.Console.WriteLine(title + ": " + message);
	}
}
