using UnityEngine;

public class MoneyMove : MonoBehaviour {
	public AudioClip cashsound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hides the object instead of destroying it, so it can be reactivated.
	/// </summary>
	public void Remove(){
		transform.gameObject.SetActive(false);
	}
	public void Soundplay(){
		audio.PlayOneShot(cashsound);
	}
}
