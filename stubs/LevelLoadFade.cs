// Stand-in for the FPS kit's LevelLoadFade (a screen fade; draws nothing here), written from its callers here.
using UnityEngine;

public class LevelLoadFade : MonoBehaviour {
	public void FadeAndLoadLevel (Color fadeColor, float fadeLength, bool destroyImmediately, bool loadLevel) {
		print("Fade: screen fades to (" + fadeColor.r + ", " + fadeColor.g + ", " + fadeColor.b + ") over " + fadeLength + " s" + (loadLevel ? ", then loads the level" : ""));
	}
}
