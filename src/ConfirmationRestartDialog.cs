/*
 * Shows a yes/no restart confirmation with immediate-mode GUI, drawn only while isShown is true.
 * The constructor loads the dialog texture and the shared Yes and No button skins. An owner calls
 * OnGUI on each GUI event, and a click raises Restart_Button_Yes_OnClick or
 * Restart_Button_No_OnClick.
 */
using UnityEngine;

public class ConfirmationRestartDialog  {
	public delegate void OnClickEvent();
	public event OnClickEvent Restart_Button_Yes_OnClick;
	public event OnClickEvent Restart_Button_No_OnClick;
	
	GUISkin button_yes, button_no;
	Texture2D dialog;
	
	public bool isShown;
	
	Rect rect;
	
	public ConfirmationRestartDialog(){
		dialog = (Texture2D)Resources.Load("Dialogs/Dialog_Restart", typeof(Texture2D));
		
		button_yes = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Yes", typeof(GUISkin));
		button_no = (GUISkin)Resources.Load("GUISkins/Game Play/Button_No", typeof(GUISkin));
		
		rect = new Rect(Screen.width/2 - Utils.getX(dialog.width)/2, Screen.height/2 - Utils.getY(dialog.height)/2, Utils.getX(dialog.width), Utils.getY(dialog.height));
	}
	
	public void Show(){
		isShown = true;
	}
	
	public void Hide(){
		isShown = false;
	}
	
	public void OnGUI(){		
		// Depth 1 is set even when hidden, and GUI.skin stays at button_no after a shown pass,
		// which affects any GUI drawn after this call.
		GUI.depth = 1;
		
		if(isShown){
			GUI.DrawTexture(rect, dialog);
			
			GUI.skin = button_yes;
			// The event is invoked directly, so a subscriber must exist before the dialog is
			// shown.
			if(GUI.Button(new Rect(Utils.getX(335),Utils.getY(200), Utils.getX(button_yes.button.active.background.width), Utils.getY(button_yes.button.active.background.height+8)),"")){
				Restart_Button_Yes_OnClick();
			}
			
			GUI.skin = button_no;
			if(GUI.Button(new Rect(Utils.getX(335),Utils.getY(250), Utils.getX(button_yes.button.active.background.width), Utils.getY(button_yes.button.active.background.height+8)),"")){
				Restart_Button_No_OnClick();
			}
		}
	}
}
