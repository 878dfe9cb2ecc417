/*
 * Serializable component with an empty body; it adds no behaviour.
 */
using UnityEngine;
		
[System.Serializable]
public class J_EasyTouchTemplate : MonoBehaviour 
{	
}
