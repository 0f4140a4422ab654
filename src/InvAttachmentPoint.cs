using UnityEngine;

/// <summary>
/// Script that spawns an attachment prefab at the current spot, automatically making it a child.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified prefab to this object and return the spawned instance.
	/// </summary>

	public GameObject Attach(GameObject prefab)
	{
		// Passing the same prefab again returns the existing child without respawning it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// The old child is destroyed first, so passing null removes the current attachment.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform c = mChild.transform;
				// After reparenting, the local transform is reset so the child sits exactly at
				// this point with unit scale.
				c.parent = t;
				c.localPosition = Vector3.zero;
				c.localRotation = Quaternion.identity;
				c.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
