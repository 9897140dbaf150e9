/*
 * Starts the two walkers at animation speed 5. After 1.5 seconds it deactivates its own object,
 * then shortly after enables the waypoints component on targetTheifCar and hides both walkers.
 */
using UnityEngine;

public class DiaDisable : MonoBehaviour {
	public GameObject targetTheifCar;
	public GameObject man1;
	public GameObject man2;

	void Start () {
	Invoke("Dia",1.5f);
		man1.animation.Play();
		man1.animation["walking animation"].speed = 5f;
		man2.animation.Play();
		man2.animation["walking animation"].speed = 5f;
	}
		
	
	// Update is called once per frame
	void Update () {

	}

	void Dia(){
		
		this.gameObject.SetActive (false);
		Invoke("move",0.1f);
	}

	void move(){
		targetTheifCar.GetComponent<waypoints>().enabled = true;
		man1.SetActive(false);
		man2.SetActive(false);
	}
}
