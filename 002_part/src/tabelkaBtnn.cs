/*
 * Toggles the MisjeObj panel along with an iTween move of Kulko. Opening slides Kulko to local y 4
 * and shows the panel 0.4 s later; closing slides Kulko back and hides the panel after 0.2 s.
 * Wylacz is the closing half alone, and wlaczone tracks whether the panel is shown.
 */
using Boo.Lang;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class tabelkaBtnn : MonoBehaviour
{
	public GameObject Kulko;
	public GameObject MisjeObj;
	public GameObject ja;
	public bool wlaczone;
	
	public tabelkaBtnn()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator OnClick()
	{
		bool cc = true;
		if (!MisjeObj.activeSelf)
		{
			// Stopping Kulko's running tweens first keeps an earlier move in the other direction
			// from fighting this one.
			iTween.Stop(Kulko);
			iTween.MoveTo(Kulko, new Hash{{"y", 4},{"time", 0.5f},{"islocal", true},{"easetype", "easeInOutCubic"},{"ignoretimescale", true}});
			yield return new WaitForSeconds(0.4f);
			MisjeObj.SetActive(true);
			// The panel's local y is set to the same fixed value each time it opens.
			MisjeObj.transform.localPosition = new Vector3(MisjeObj.transform.localPosition.x, 2.519597f, MisjeObj.transform.localPosition.z);
			wlaczone = true;
		}
		else
		{
			if (MisjeObj.activeSelf == cc)
			{
				iTween.Stop(Kulko);
				iTween.MoveTo(Kulko, new Hash{{"y", 2.764913f},{"time", 0.5f},{"islocal", true},{"easetype", "easeInOutCubic"},{"ignoretimescale", true}});
				yield return new WaitForSeconds(0.2f);
				MisjeObj.SetActive(false);
				wlaczone = false;
			}
		}
	}
	
	public virtual IEnumerator Wylacz()
	{
		bool d = true;
		if (MisjeObj.activeSelf == d)
		{
			iTween.Stop(Kulko);
			iTween.MoveTo(Kulko, new Hash{{"y", 2.764913f},{"time", 0.5f},{"islocal", true},{"easetype", "easeInOutCubic"},{"ignoretimescale", true}});
			yield return new WaitForSeconds(0.2f);
			MisjeObj.SetActive(false);
			wlaczone = false;
		}
	}
	
	public virtual void Main()
	{
		
	}
}
