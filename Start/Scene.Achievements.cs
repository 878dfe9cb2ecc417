// The achievement list: the AchivShow prefab with its fourteen idAchiv slots and the btzZ close button, which the
// menu's BtnStats opens on a tap.
using UnityEngine;

public static partial class Scene
{
	/// <summary>
	/// The AchivShow prefab: slot i is "idAchiv" + i with its title "tytul" + i, description "Opis" + i and trophy "Puhar" + i
	/// (shown only for a won achievement), and btzZ, which closes the list. A tap on BtnStats makes a copy of it.
	/// </summary>
	static void AchievementList()
	{
		GameObject list = Prefab("AchivShow", typeof(AchivShow));
		AchivShow show = list.GetComponent<AchivShow>();
		show.AchivObj = new idAchiv[14];
		for (int i = 0; i < 14; i++)
		{
			idAchiv id = show.AchivObj[i] = Part(list, "idAchiv" + i, true).AddComponent<idAchiv>();
			id.tytul = Part(id.gameObject, "tytul" + i, true).AddComponent<UILabel>();
			id.Opis = Part(id.gameObject, "Opis" + i, true).AddComponent<UILabel>();
			id.Puhar = Part(id.gameObject, "Puhar" + i, true);
		}
		Part(list, "btzZ", true).AddComponent<btzZ>().Matka = list;
		Obj("BtnStats").AddComponent<UIButtonInstantiate>().prefab = list;
	}
}
