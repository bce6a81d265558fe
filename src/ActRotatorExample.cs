using UnityEngine;

// Add to your game object
// It will rotate your object at the specified speed

public class ActRotatorExample : MonoBehaviour 
{
	[Range(1,100)]
	public float speed = 5;

	private void Update()
	{
		// Turns about the local Y axis at speed degrees per second. For example, speed 5 at 60 fps
		// turns about 0.083 degrees each frame.
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}                                          
}
