// Stand-in for NGUI: widgets hold their text, sprite, colour and fill; UICamera delivers a tap to a button as NGUI does
// (OnPress(true), OnPress(false), OnClick, sent to the object with SendMessage).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UIFilledSprite : UISprite { }

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial = new Material();
}

public class UIFont : MonoBehaviour
{
	public Material material = new Material();
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset = Vector2.zero;
}

public class UICamera : MonoBehaviour
{
	/// <summary>The finger lifted off the pressed object: released, clicked.</summary>
	public static void Release(GameObject go)
	{
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
	}
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
