// Stands in for the NGUI UI library: the label and sprite widgets and NGUITools.
using UnityEngine;

/// <summary>
/// A text widget; a disabled label is not drawn.
/// </summary>
public class UILabel : MonoBehaviour {
	public string text = "";
}

/// <summary>
/// An image widget; a disabled sprite is not drawn.
/// </summary>
public class UISprite : MonoBehaviour {
}

public static class NGUITools {
	/// <summary>
	/// An int from min to max, both ends included.
	/// </summary>
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
