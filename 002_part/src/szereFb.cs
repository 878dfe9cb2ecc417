using UnityEngine;

/// <summary>
/// The Facebook share that btnShareFacebook points to; the button reads only its own saved flag.
/// </summary>
public class szereFb : MonoBehaviour
{
}
