using UnityEngine;

public class PrefabTest : MonoBehaviour
{
	public int index = 0;
	// Use this for initialization
	void Start ()
	{
		// At Start, shifts the object along x by index * 10; for example, index 3 moves it 30
		// units.
		transform.position = transform.position + new Vector3(index * 10, 0, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
