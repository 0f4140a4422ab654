// Stands in for Control Freak's touch input: keys read from the engine's key state.
using UnityEngine;

public static class CFInput {
	public static bool GetKeyDown (KeyCode key)
	{
		return Input.GetKeyDown(key);
	}
}
