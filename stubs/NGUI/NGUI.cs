// Small working replacement for the NGUI asset-store package (no registry serves it): the widgets,
// tween and helpers the game's scripts call, written from those calls alone.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIPanel : MonoBehaviour {
}

// Fades its object in (alpha 1, shown) or out (alpha 0, hidden); the fade is instant here.
public class TweenAlpha : MonoBehaviour {
	public float value = 1f;

	public void PlayForward () { value = 1f; }
	public void PlayReverse () { value = 0f; }
}

public static class NGUITools {
	// Both ends are included.
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}
