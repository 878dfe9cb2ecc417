// Stand-in for 2D Toolkit: sprites, animated sprites and text meshes hold their sprite, animation, colour and text.
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name = "";
}

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int spriteId;
	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
	/// <summary>
	/// The name is the sprite id as text, not the sprite's name from its collection as in 2D
	/// Toolkit.
	/// </summary>
	public tk2dSpriteDefinition GetCurrentSpriteDef() { return new tk2dSpriteDefinition { name = spriteId.ToString() }; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dAnimatedSprite : tk2dSprite
{
	public bool playing;
	public void Play() { playing = true; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string playing;
	public float clipTime;
	public void PlayFrom(string name, float clipStartTime) { playing = name; clipTime = clipStartTime; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public bool formatting;
	public void Commit() { }
}

namespace tk2dRuntime.TileMap
{
	public class TileMapPlaceholder { }
}
