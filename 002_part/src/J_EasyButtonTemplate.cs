/*
 * Empty serializable component class with no fields or methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class J_EasyButtonTemplate : MonoBehaviour 

{			
}
