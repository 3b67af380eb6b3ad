using UnityEngine;

// SpriteHolder
public class SpriteHolder : ScriptableObject
{
	/// <summary>
	/// Public and serialized, so the inspector edits the same field the property wraps.
	/// </summary>
	[SerializeField] public Sprite mSprite;

    public Sprite pSprite
    {
        get
        {
            return mSprite;
        }
        set
        {
            mSprite = value;
        }
    }
}
