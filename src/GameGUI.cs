using UnityEngine;

/// <summary>
/// Play-screen HUD: a pause button at the top right that raises MainMenu_Button_Pause_OnClick.
/// </summary>
public class GameGUI {
	public delegate void OnClickEvent();
	public event OnClickEvent MainMenu_Button_Pause_OnClick;
	
	GUISkin button_pause;
	
	public GameGUI(){
		button_pause = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Pause", typeof(GUISkin));
	}
	
	public void OnGUI(){
		GUI.skin = button_pause;
		if(GUI.Button(new Rect(Utils.getX(720),Utils.getY(10), Utils.getX(button_pause.button.active.background.width), Utils.getY(button_pause.button.active.background.height)),"")){
			MainMenu_Button_Pause_OnClick();
		}
	}
}
