// Small working replacement of the three 2D Toolkit UI classes that ButtonManager uses, as
// components: a tappable item, a text and a sprite chosen by name.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnClick;

	/// <summary>
	/// Raises OnClick, only while the item is active in the hierarchy: a hidden button can't be
	/// tapped. Says whether it was.
	/// </summary>
	public bool Tap()
	{
		if (!gameObject.activeInHierarchy)
			return false;
		if (OnClick != null)
			OnClick();
		return true;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dSlicedSprite : MonoBehaviour
{
	public string[] spriteNames;
	public int spriteId;

	public int GetSpriteIdByName(string spriteName)
	{
		return Array.IndexOf(spriteNames, spriteName);
	}
}
