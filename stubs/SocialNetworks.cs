// Stand-in for the share plug-in's SocialNetworks (the phone's share sheet): prints what it would share.
using UnityEngine;

public class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Debug.Log("Share: \"" + title + "\" " + url);
	}
}
