// Stand-in for an NGUI button component that opens a window prefab on a click: it makes a copy of the given prefab. The menu's
// BtnStats opens the achievement list (AchivShow) with it, since no script of the game makes that list.
using UnityEngine;

public class UIButtonInstantiate : MonoBehaviour
{
	public GameObject prefab;

	void OnClick() { Instantiate(prefab); }
}
