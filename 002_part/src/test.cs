/*
 * Drives liczba from the sign of integerr each frame. A positive value steps it up by 0.1 per
 * frame to about 1, a negative value steps it down to about -1, and zero eases it back to 0 over
 * 0.5 s. The flags a, b, bb and cc mark the first frame of each phase, so each start value is
 * captured once.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour
{
	public float integerr = default(float);
	public bool a;
	public bool b;
	public bool bb;
	public bool cc;
	public float c = default(float);
	public float liczbaTeraz = default(float);
	public float d = default(float);
	public float d2 = default(float);
	public float liczba = default(float);
	public float l = default(float);
	
	public test()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (integerr != 0)
		{
			bb = false;
			cc = false;
		}
		// a is not cleared when integerr returns to 0, so a later positive run resumes from the
		// current liczba instead of restarting at 0.
		if (!(integerr <= 0) && integerr != 0 && !(liczba >= 1))
		{
			if (!a)
			{
				liczba = 0;
				a = true;
				b = false;
				bb = false;
				cc = false;
			}
			liczba += 0.1f;
		}
		if (!(integerr >= 0) && integerr != 0 && !(liczba <= -1))
		{
			if (!b)
			{
				liczba = 0;
				b = true;
				a = false;
				bb = false;
				cc = false;
			}
			liczba -= 0.1f;
			print(("idejmwanie" + liczba));
		}
		// Easing example: liczba is 0.6 when integerr hits 0; at 60 fps d gains about 0.033 per
		// frame, so after 15 frames liczba is about 0.3, reaching 0 when d is 1.
		if (integerr == 0)
		{
			if (!(liczba <= 0))
			{
				if (!bb)
				{
					liczbaTeraz = liczba;
					bb = true;
					d = 0;
				}
				d += 2 * Time.deltaTime;
				liczba = Mathf.Lerp(liczbaTeraz, 0, d);
				print(("odejmuje" + l));
			}
			if (!(liczba >= 0))
			{
				if (!cc)
				{
					liczbaTeraz = liczba;
					d2 = 0;
					cc = true;
				}
				d2 += 2 * Time.deltaTime;
				liczba = Mathf.Lerp(liczbaTeraz, 0, d2);
			}
		}
	}
	
	public virtual void Main()
	{
		
	}
}
