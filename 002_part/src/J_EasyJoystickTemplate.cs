/*
 * Empty serializable component class; it declares no fields or methods.
 */
using UnityEngine;
	
[System.Serializable]
public class J_EasyJoystickTemplate : MonoBehaviour 
{		
}
