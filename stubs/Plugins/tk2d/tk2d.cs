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
	public void SetSprite(string spriteName) { currentName = spriteName; }
	public tk2dSpriteDefinition GetCurrentSpriteDef() { return new tk2dSpriteDefinition { name = currentName ?? spriteId.ToString() }; }
	public void Commit() { }
	string currentName;
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dAnimatedSprite : tk2dSprite
{
	public string playing;
	public bool Playing { get { return playing != null; } }
	public void Play() { playing = ""; }
	public void Play(string name) { playing = name; }
	public void Stop() { playing = null; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string playing;
	public float clipTime;
	public bool Playing { get { return playing != null; } }
	public void Play(string name) { playing = name; clipTime = 0; }
	public void PlayFrom(string name, float clipStartTime) { playing = name; clipTime = clipStartTime; }
	public void Stop() { playing = null; }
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
