/*
 * Aims this object and runs a 0-to-1 charge value for a PlayerMoj, all from Move each frame. While
 * SplayerK is touched and its pozycjaKropki lies ahead in the facing direction, the object turns
 * toward that point; otherwise it holds the last aim, with the yaw flipped by miusek. While
 * SplayerK.ladujeSile is set, moc oscillates, scales prel's y and is written back to SplayerK.moc.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class strzalka : MonoBehaviour
{
	public PlayerMoj SplayerK;
	public Transform trans;
	public Transform prel;
	public float moc = default(float);
	public bool laduje;
	public float skala = default(float);
	public bool pelna;
	public float miusek;
	public Transform obieckikPusty;
	public bool pozycja;
	
	public strzalka()
	{
		miusek = 1;
	}
	
	public virtual void Start()
	{
		trans = this.gameObject.transform;
	}
	
	public virtual void Update()
	{
		Move();
	}
	
	public virtual void Move()
	{
		// miusek is 1 when the facing direction matches pozycja, the side of the last aim, and -1
		// otherwise, so the held yaw mirrors when the player turns.
		if (SplayerK.mGoingRight == true && pozycja == true)
		{
			miusek = 1;
		}
		else
		{
			if (!SplayerK.mGoingRight && pozycja == true)
			{
				miusek = -1;
			}
			else
			{
				if (SplayerK.mGoingRight == true && pozycja == false)
				{
					miusek = -1;
				}
				else
				{
					if (!SplayerK.mGoingRight && !pozycja)
					{
						miusek = 1;
					}
				}
			}
		}
		// Aims only when the touched point is ahead: its x is greater than this object's x while
		// facing right, smaller while facing left.
		if (SplayerK.dotykany == true && !(SplayerK.pozycjaKropki.x <= trans.position.x) && SplayerK.mGoingRight == true || SplayerK.dotykany == true && !(SplayerK.pozycjaKropki.x >= trans.position.x) && !SplayerK.mGoingRight)
		{
			if (SplayerK.mGoingRight == true)
			{
				pozycja = true;
			}
			else
			{
				if (!SplayerK.mGoingRight)
				{
					pozycja = false;
				}
			}
			// Vector from the point to this object, with z forced to 360 so LookRotation never
			// gets a zero vector; obieckikPusty eases toward that rotation and this transform ends
			// up copying its angles.
			Vector3 relativePos = new Vector3(trans.position.x, trans.position.y, 0) - SplayerK.pozycjaKropki;
			relativePos.z = 360;
			Quaternion rotation = Quaternion.LookRotation(relativePos, new Vector3(0, 0, 1));
			obieckikPusty.rotation = Quaternion.Slerp(obieckikPusty.rotation, rotation, Time.deltaTime * 40);
			trans.localEulerAngles = Vector3.Slerp(trans.localEulerAngles, obieckikPusty.localEulerAngles, Time.deltaTime * 40);
			trans.localEulerAngles = new Vector3(obieckikPusty.localEulerAngles.x, obieckikPusty.localEulerAngles.y, obieckikPusty.localEulerAngles.z);
		}
		else
		{
			trans.localEulerAngles = new Vector3(obieckikPusty.localEulerAngles.x, obieckikPusty.localEulerAngles.y * miusek, obieckikPusty.localEulerAngles.z);
		}
		if (SplayerK.ladujeSile == true)
		{
			// Charge ping-pong: skala grows by deltaTime, so moc rises from 0 to 1 in about one
			// second (at 60 fps, 30 frames give moc 0.5); once moc hits 1, pelna flips and moc
			// falls back to 0 the same way, then rises again. The end check runs before the
			// update, so the direction changes a frame after the end is reached.
			if (!pelna)
			{
				if (moc == 1)
				{
					pelna = true;
				}
				if (!laduje)
				{
					laduje = true;
					moc = 0;
					skala = 0;
				}
				skala += 1 * Time.deltaTime;
				moc = Mathf.Lerp(0, 1, skala);
			}
			else
			{
				if (moc == 0)
				{
					pelna = false;
				}
				if (laduje == true)
				{
					laduje = false;
					moc = 1;
					skala = 0;
				}
				skala += 1 * Time.deltaTime;
				moc = Mathf.Lerp(1, 0, skala);
			}
			prel.localScale = new Vector3(prel.localScale.x, moc, prel.localScale.z);
			SplayerK.moc = moc;
		}
		else
		{
			// Releasing resets moc, skala and pelna so the next hold starts again from 0.
			if (!SplayerK.ladujeSile)
			{
				moc = 0;
				skala = 0;
				pelna = false;
			}
		}
	}
	
	public virtual void Main()
	{
		
	}
}
