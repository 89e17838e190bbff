/*
 * Every frame moves this object to its parent's x and z, 0.98 units below the parent's y.
 */
using UnityEngine;

public class BlobShadowController : MonoBehaviour
{
	private Transform mTranform;
	void Start()
	{
		mTranform = transform;
	}

	void Update()
	{		
		mTranform.position = new Vector3(
			transform.parent.position.x,
			transform.parent.position.y - 1.08f + 0.1f,
			transform.parent.position.z
		);		
	}
}
