/*
 * Routes EasyTouch swipes to player actions during play, or to page changes while ObsM.WMenu is
 * true. Two flags gate input. opoz is a timed lockout set by the Opoznienie coroutines. PalecwG is
 * set when a swim or bomb action starts and cleared by On_SwipeEnd, so one swipe triggers those
 * actions at most once. A down swipe can trigger a swim, SwipeDol or the bomb action, and other
 * directions try a swim and then call Jump. In the menu, WybrStr and BylaGra choose the value
 * passed to ZmianaStron.
 */
using Boo.Lang;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class TouchNew : MonoBehaviour
{
	public You Player;
	public bool bombaWystrzelona;
	public float touchxStart;
	public float touchxEnd;
	public ObslMenu ObsM;
	public bool opoz;
	public bool PalecwG;
	public Org OrgSkr;
	public int indexF;
	
	public TouchNew()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Clears bombaWystrzelona 0.3 s after it was set, so the bomb action in On_Swipe repeats no
	/// faster than that; it does nothing if the flag is already false.
	/// </summary>
	public virtual IEnumerator OdliczanieF()
	{
		bool a = true;
		if (bombaWystrzelona == a)
		{
			yield return new WaitForSeconds(0.3f);
			bombaWystrzelona = false;
		}
	}
	
	/// <summary>
	/// Runs when a swipe finishes: frees the finger for the next action and stores its index, which
	/// the down-swipe swim in On_Swipe must match (indexF starts at 0).
	/// </summary>
	public virtual void On_SwipeEnd(Gesture gesture)
	{
		PalecwG = false;
		indexF = gesture.fingerIndex;
	}
	
	public virtual void On_Swipe(Gesture gesture)
	{
		bool a = true;
		if (!ObsM.WMenu)
		{
			if (gesture.swipe == EasyTouch.SwipeType.Down)
			{
				// StartCoroutine runs Opoznienie2 up to its first yield at once, so opoz is
				// already true for the SwipeDol check below; a swim here also sets PalecwG, which
				// skips the bomb branch.
				if (Player.JestemWWodzie == a && !opoz && !PalecwG && Org.instance.YouSkr != null && indexF == gesture.fingerIndex)
				{
					PalecwG = true;
					Player.Plyn(gesture.GetSwipeOrDragAngle());
					StartCoroutine(Opoznienie2());
				}
				if (Player.statekSkr != null && !opoz)
				{
					Player.SwipeDol();
					StartCoroutine(Opoznienie2());
					print("a0");
				}
				// Bomb action needs the player on ground, no pending 0.3 s cooldown, a free finger
				// and a non-null PlayerWgrze on OrgSkr.
				if (!bombaWystrzelona && Player.mOnGround == a && !PalecwG && OrgSkr.PlayerWgrze != null)
				{
					PalecwG = true;
					Player.Rozw();
					bombaWystrzelona = true;
					StartCoroutine(OdliczanieF());
				}
			}
			if (gesture.swipe == EasyTouch.SwipeType.Left || gesture.swipe == EasyTouch.SwipeType.Up || gesture.swipe == EasyTouch.SwipeType.Right)
			{
				if (Player.JestemWWodzie == a && !opoz && !PalecwG && Org.instance.YouSkr != null)
				{
					PalecwG = true;
					Player.Plyn(gesture.GetSwipeOrDragAngle());
					StartCoroutine(Opoznienie2());
				}
				// Jump runs for every left, up or right swipe outside the menu, whether or not the
				// swim above fired, since opoz and PalecwG do not gate it.
				Player.Jump(true);
			}
		}
		else
		{
			// Left swipe page moves, first match only: 1 to 0, 0 to 2 when BylaGra is false or to
			// 3 when it is true, -1 to 1, and 3 or 5 to 2 when BylaGra is true; each starts the
			// 0.5 s lockout.
			if (ObsM.WMenu == a && gesture.swipe == EasyTouch.SwipeType.Left)
			{
				if (ObsM.WybrStr == 1 && !opoz)
				{
					ObsM.ZmianaStron(0);
					StartCoroutine(Opoznienie());
				}
				else
				{
					if (ObsM.WybrStr == 0 && !opoz && !ObsM.BylaGra)
					{
						ObsM.ZmianaStron(2);
						StartCoroutine(Opoznienie());
					}
					else
					{
						if (ObsM.WybrStr == 0 && !opoz && ObsM.BylaGra == a)
						{
							ObsM.ZmianaStron(3);
							StartCoroutine(Opoznienie());
						}
						else
						{
							if (ObsM.WybrStr == -1 && !opoz)
							{
								ObsM.ZmianaStron(1);
								StartCoroutine(Opoznienie());
							}
							else
							{
								if (ObsM.WybrStr == 3 && !opoz && ObsM.BylaGra == a)
								{
									ObsM.ZmianaStron(2);
									StartCoroutine(Opoznienie());
								}
								else
								{
									if (ObsM.WybrStr == 5 && !opoz && ObsM.BylaGra == a)
									{
										ObsM.ZmianaStron(2);
										StartCoroutine(Opoznienie());
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Right swipe page moves, first match only: 2 to 0 when BylaGra is false, 0 to 1,
				// 5 to 2 when BylaGra is false, 1 to -1, and when BylaGra is true 2 to 3, 3 to 0
				// and 5 to 0.
				if (ObsM.WMenu == a && gesture.swipe == EasyTouch.SwipeType.Right)
				{
					if (ObsM.WybrStr == 2 && !opoz && !ObsM.BylaGra)
					{
						ObsM.ZmianaStron(0);
						StartCoroutine(Opoznienie());
					}
					else
					{
						if (ObsM.WybrStr == 0 && !opoz)
						{
							ObsM.ZmianaStron(1);
							StartCoroutine(Opoznienie());
						}
						else
						{
							if (ObsM.WybrStr == 5 && !opoz && !ObsM.BylaGra)
							{
								ObsM.ZmianaStron(2);
								StartCoroutine(Opoznienie());
							}
							else
							{
								if (ObsM.WybrStr == 1 && !opoz)
								{
									ObsM.ZmianaStron(-1);
									StartCoroutine(Opoznienie());
								}
								else
								{
									if (ObsM.WybrStr == 2 && !opoz && ObsM.BylaGra == a)
									{
										ObsM.ZmianaStron(3);
										StartCoroutine(Opoznienie());
									}
									else
									{
										if (ObsM.WybrStr == 3 && !opoz && ObsM.BylaGra == a)
										{
											ObsM.ZmianaStron(0);
											StartCoroutine(Opoznienie());
										}
										else
										{
											if (ObsM.WybrStr == 5 && !opoz && ObsM.BylaGra == a)
											{
												ObsM.ZmianaStron(0);
												StartCoroutine(Opoznienie());
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Menu lockout: opoz stays true for 0.5 s, blocking every branch that checks it.
	/// </summary>
	public virtual IEnumerator Opoznienie()
	{
		opoz = true;
		yield return new WaitForSeconds(0.5f);
		opoz = false;
	}
	
	/// <summary>
	/// Shorter 0.2 s lockout started after a swim or a SwipeDol call.
	/// </summary>
	public virtual IEnumerator Opoznienie2()
	{
		opoz = true;
		yield return new WaitForSeconds(0.2f);
		opoz = false;
	}
	
	public virtual void Main()
	{
		
	}
}
