/*
 * Shrinks the particle size from 0.8 to 0.2 as scala climbs to 1, which takes ten seconds from
 * zero, then cuts emission and destroys the object five seconds later.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class dym : MonoBehaviour {
    public ParticleSystem myPartikle;
    public float scala;
    public virtual IEnumerator Start () {

		myPartikle.startSize = 0.5f;
		yield return new WaitForSeconds(10);
		myPartikle.emissionRate = 0;
		yield return new WaitForSeconds(5);
		Destroy(gameObject);

	}
	public virtual void Update ()
    {
        scala = scala + 0.1f * Time.deltaTime;
        this.myPartikle.startSize = Mathf.Lerp(0.8f, 0.2f, scala);
    }
}
