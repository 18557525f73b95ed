// A plain stand-in of the device's share sheet plug-in, not the plug-in: it prints what the share sheet gets.
using UnityEngine;

public static class SocialNetworks {

	public static void ShareURL (string title, string url) {
		Debug.Log ("share: " + title + " " + url);
	}
}
