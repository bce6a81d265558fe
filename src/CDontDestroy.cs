using UnityEngine;

public class CDontDestroy : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
			// Keeps this object alive across scene loads; a second copy is created each time a
			// scene holding it is loaded again.
			DontDestroyOnLoad(gameObject);
	}
}
