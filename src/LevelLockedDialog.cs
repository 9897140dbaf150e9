using UnityEngine;

/// <summary>
/// While shown: a "locked" label and an OK button that plays the click sound and hides it.
/// </summary>
public class LevelLockedDialog {
	public event System.Action sound_click;
	
	public bool isShown;
	
	public void OnGUI(){
		if(isShown){
			GUI.Label(new Rect(Utils.getX(340),Utils.getY(180), Utils.getX(120), Utils.getY(40)),"Level locked");
			if(GUI.Button(new Rect(Utils.getX(350),Utils.getY(240), Utils.getX(100), Utils.getY(40)),"OK")){
				sound_click();
				isShown = false;
			}
		}
	}
}
