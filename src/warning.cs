using UnityEngine;
public class warning : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}
	
	/// <summary>
	/// Deactivating the object also hides all of its children.
	/// </summary>
	public void deactivate()
	{
		gameObject.SetActive(false);
	}
	
}
