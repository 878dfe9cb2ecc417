using UnityEngine;

[System.Serializable]
public class testSkasuj : MonoBehaviour
{
    public dzialkoTest Skryptt;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    /// <summary>
    /// Touch-down handler. It passes the gesture's start and current positions to Skryptt, which
    /// must be assigned.
    /// </summary>
    public virtual void On_TouchDown(Gesture gesture)
    {
        Skryptt.Obracaj(gesture.startPosition,gesture.position);
        
    }

}
