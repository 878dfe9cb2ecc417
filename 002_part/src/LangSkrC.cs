using UnityEngine;
using System;

/// <summary>
/// Holds the chosen language and the label fonts, on the object "LangObj". Setting WybJezyk
/// (ObslMenu.Jezyk does) raises zmienJezyk with the new id, so the labels and flags that listen
/// redraw. Ids: 0 English, 1 German, 2 Russian, 3 Chinese, 4 Polish.
/// </summary>
public class LangSkrC : MonoBehaviour
{
	public static LangSkrC instance;
	public static event Action<int> zmienJezyk;

	static int wybJezyk;
	public static int WybJezyk {
		get { return wybJezyk; }
		set {
			wybJezyk = value;
			if (zmienJezyk != null) zmienJezyk(value);
		}
	}

	public UIFont FontMaly;
	public UIFont FontMalyM;
	public UIFont FontDe;
	public UIFont FontRu;
	public UIFont FontChiny;
	public UIFont FontPL;

	void Awake() {
		instance = this;
	}
}
