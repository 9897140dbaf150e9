using UnityEngine;

/// <summary>
/// Keeps the camera behind and above its target, easing towards that spot, and looking at it.
/// </summary>
public class SmoothFollow : MonoBehaviour {
	public float distance = 10f;
	public float height = 5f;
	public float damping = 3f;
	Transform target;

	public void SetTarget(Transform t){
		target = t;
	}

	void LateUpdate () {
		if (target == null) {
			return;
		}
		Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp (transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt (target);
	}
}
