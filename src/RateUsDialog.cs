/*
 * Draws a rate-us dialog with immediate-mode GUI: OnGUI draws nothing until Show sets isShown,
 * then each call draws the dialog texture and two skinned buttons whose clicks raise
 * RateUs_Button_Sure_OnClick or RateUs_Button_Later_OnClick; Hide clears the flag.
 */
using UnityEngine;

public class RateUsDialog{
	public delegate void OnClickEvent();
	public event OnClickEvent RateUs_Button_Sure_OnClick;
	public event OnClickEvent RateUs_Button_Later_OnClick;
	
	GUISkin button_sure, button_later;
	Texture2D dialog;
	
	public bool isShown;
	
	Rect rect;
	
	public RateUsDialog(){
		dialog = (Texture2D)Resources.Load("Dialogs/Dialog_RateUs", typeof(Texture2D));
		
		button_sure = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Yes", typeof(GUISkin));
		button_later = (GUISkin)Resources.Load("GUISkins/Game Play/Button_No", typeof(GUISkin));
		
		// The centred rect is fixed at construction from the Screen size at that moment: on
		// 1600x960 a 400x200 texture becomes 800x400 at (400, 280), and a later screen change
		// leaves it there.
		rect = new Rect(Screen.width/2 - Utils.getX(dialog.width)/2, Screen.height/2 - Utils.getY(dialog.height)/2, Utils.getX(dialog.width), Utils.getY(dialog.height));
	}
	
	public void Show(){
		isShown = true;
	}
	
	public void Hide(){
		isShown = false;
	}
	
	public void OnGUI(){
		GUI.depth = 1;
		
		if(isShown){
			GUI.DrawTexture(rect, dialog);
			
			GUI.skin = button_sure;
			if(GUI.Button(new Rect(Utils.getX(335),Utils.getY(200), Utils.getX(button_sure.button.active.background.width), Utils.getY(button_sure.button.active.background.height+8)),"")){
				RateUs_Button_Sure_OnClick();
			}
			
			GUI.skin = button_later;
			if(GUI.Button(new Rect(Utils.getX(335),Utils.getY(250), Utils.getX(button_sure.button.active.background.width), Utils.getY(button_sure.button.active.background.height+8)),"")){
				RateUs_Button_Later_OnClick();
			}
		}
	}
}
