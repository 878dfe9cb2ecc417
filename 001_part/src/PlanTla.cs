/*
 * Shifts this object by a fraction of the camera's movement since Start, so it drifts more slowly
 * than the camera. Start must record both starting positions before Update uses them.
 */
using UnityEngine;

[System.Serializable]
public class PlanTla : MonoBehaviour {

    public float przsuniecie = 2f;
    public float przsuniecieY = 2f;
    public Transform cameraTrams;
    public Transform myTrans;
    public float pozycjaPoczatkowaX;
    public float camPoczatkowaX;
   public float camPoczatkoway;
    public float pozycjaPoczatkoway;

    // Use this for initialization
    public virtual void Start() {
        myTrans = gameObject.transform;
        camPoczatkowaX = cameraTrams.position.x;
        camPoczatkoway = cameraTrams.position.y;
        pozycjaPoczatkowaX = myTrans.position.x;
        pozycjaPoczatkoway = myTrans.position.y;
    }

    // Update is called once per frame
    public virtual void Update() {
        // The offset is the camera's displacement divided by przsuniecie: with 2, moving the
        // camera 4 units moves this object 2 units the same way.
        myTrans.PosX(pozycjaPoczatkowaX-(camPoczatkowaX/przsuniecie-cameraTrams.position.x/przsuniecie));
        myTrans.PosY(pozycjaPoczatkoway - (camPoczatkoway / przsuniecie - cameraTrams.position.y / przsuniecie));
    }
}
