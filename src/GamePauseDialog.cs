/*
 * Draws a pause dialog with Main Menu, Restart and Resume buttons in one row, shown only while
 * isShown is true. The constructor loads the texture and skins once, and the owner calls OnGUI on
 * every GUI event. Each button raises its own event, which the caller must subscribe to before
 * Show.
 */
using UnityEngine;

public class GamePauseDialog {
	public delegate void OnClickEvent();
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;
	public event OnClickEvent Button_Resume_OnClick;
	
	GUISkin button_restart, button_mainmenu,button_resume;
	Texture2D dialog;
	
	public bool isShown;
	
	Rect rect;
	
	public GamePauseDialog(){
		dialog = (Texture2D)Resources.Load("Dialogs/Dialog_Pause", typeof(Texture2D));
		
		button_restart = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Restart", typeof(GUISkin));
		button_mainmenu = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Menu", typeof(GUISkin));
		button_resume = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Resume", typeof(GUISkin));
		
		// Centred on the Screen size at construction time only.
		rect = new Rect(Screen.width/2 - Utils.getX(dialog.width)/2, Screen.height/2 - Utils.getY(dialog.height)/2, Utils.getX(dialog.width), Utils.getY(dialog.height));
	}
	
	public void Show(){
		isShown = true;
	}
	
	public void Hide(){
		isShown = false;
	}
	
	public void OnGUI(){		
		if(isShown){
			GUI.DrawTexture(rect, dialog);
			
			GUI.skin = button_mainmenu;
			// Buttons sit at x 195, 330 and 465 on the same y of 270, each sized from its own
			// skin's active background.
			if(GUI.Button(new Rect(Utils.getX(195),Utils.getY(270), Utils.getX(button_mainmenu.button.active.background.width), Utils.getY(button_mainmenu.button.active.background.height)),"")){
				Button_MainMenu_OnClick();
			}
			
			GUI.skin = button_restart;
			if(GUI.Button(new Rect(Utils.getX(330),Utils.getY(270), Utils.getX(button_restart.button.active.background.width), Utils.getY(button_restart.button.active.background.height)),"")){
				Button_Restart_OnClick();
			}
			
			GUI.skin = button_resume;
			if(GUI.Button(new Rect(Utils.getX(465),Utils.getY(270), Utils.getX(button_resume.button.active.background.width), Utils.getY(button_resume.button.active.background.height)),"")){
				Button_Resume_OnClick();
			}
		}
	}
}
