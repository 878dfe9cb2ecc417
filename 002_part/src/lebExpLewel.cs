/*
 * Copies OrgS.YourLevel and OrgS.TotalCoins into two labels every frame, so the labels follow
 * those values without any change notification.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class lebExpLewel : MonoBehaviour
{
	public UILabel lewelExp;

	public UILabel TotalCoiins;

	public Org OrgS;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		lewelExp.text = OrgS.YourLevel.ToString();
		TotalCoiins.text = OrgS.TotalCoins.ToString();
	}
}
