/*
 * Spins the object about its local up axis at spinSpeed degrees per second. SpinLeft sets the
 * speed to 4, SpinRight to -4, and StopSpinning to 0.
 */
using UnityEngine;

[ AddComponentMenu( "2D Toolkit/Demo/tk2dDemoButtonController" ) ]
public class tk2dDemoButtonController : MonoBehaviour 
{
    private float spinSpeed;  
    
	void Update() 
    {	  
        transform.Rotate(Vector3.up, spinSpeed * Time.deltaTime);
	}
	
	void SpinLeft()
	{
		spinSpeed = 4f;  
	}

	void SpinRight()
	{
		spinSpeed = -4f;
	}

	void StopSpinning() 
	{
		spinSpeed = 0f;
	}
}
