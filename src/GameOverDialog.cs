/*
 * Draws the game-over buttons and records level progress. Show stores the crash type, and for type
 * 1 in scenes Level1 to Level10 it may raise the saved OpenLevels count. The owner calls OnGUI
 * each GUI event, where Main Menu and Restart raise their events. Next loads the following build
 * index directly and is offered only after a type 1 game over.
 */
using UnityEngine;

public class GameOverDialog {
	public delegate void OnClickEvent();
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;
	public event OnClickEvent Button_Next_OnClick;
	public event OnClickEvent Audio_Star;
	public event System.Action leaderboard;
	GUISkin button_restart, button_mainmenu,button_next,button_leaderboard;
	Texture2D dialog,caption;
	Texture2D[] stars;
	Texture2D star;

	public bool isShown;
	bool isGameOverWithinTime;
	Rect rect;
	Texture2D animation;
	//not used starTimer
	float starTimer;
	float starsCounter, starGained, starGainedCounter;
	int crashType;
	public GameOverDialog(){
		dialog = (Texture2D)Resources.Load("Game Over/gameover dialog", typeof(Texture2D));
		star = (Texture2D)Resources.Load("Game Over/texture_star2", typeof(Texture2D));
		
		button_restart = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Restart", typeof(GUISkin));
		button_mainmenu = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Menu", typeof(GUISkin));
		button_next = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Next", typeof(GUISkin));
		button_leaderboard = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Leaderboard", typeof(GUISkin));
		rect = new Rect(Screen.width/2 - Utils.getX(dialog.width)/2 + 40, Screen.height/2 - Utils.getY(dialog.height)/2 - 40, Utils.getX(dialog.width) +20, Utils.getY(dialog.height) + 45);
		button_restart.label.fontSize = (int)Utils.getX(22f);
		stars = new Texture2D[3];
	}
	
	/// <summary>
	/// A crash of 1 is the only value that sets isGameOverWithinTime and can unlock a level. A
	/// crash of 2 does nothing extra, and any other value is just logged.
	/// </summary>
	public void Show(int crash ){
		isShown = true;
		crashType = crash;
		if(crash==1){
			isGameOverWithinTime=true;
		}
		else{
			isGameOverWithinTime=false;
		}
		if(crash == 2){
		}
		
		else if(crash == 1){
			// Matched by exact scene name, so scenes with any other name never change OpenLevels.
			if(Application.loadedLevelName=="Level1" || Application.loadedLevelName=="Level2" || Application.loadedLevelName=="Level3" || Application.loadedLevelName=="Level4" || Application.loadedLevelName=="Level5" || Application.loadedLevelName=="Level6" || Application.loadedLevelName=="Level7" || Application.loadedLevelName=="Level8" || Application.loadedLevelName=="Level9" || Application.loadedLevelName=="Level10"){
				// Level buttons sit at scene index button + 2, so for example Level3 at index 4
				// raises OpenLevels only while it is below 3, which opens Level4, and replays never
				// unlock twice.
				if(PlayerPrefs.GetInt("OpenLevels")<Application.loadedLevel-1)
				{
					PlayerPrefs.SetInt("OpenLevels",PlayerPrefs.GetInt("OpenLevels")+1);
				}
			}
		}
		else{
			Debug.Log("else here");
		}
		starTimer = Time.time;
	}
	
	public void Hide(){
		isShown = false;
	}
	
	public void OnGUI(){
		if(isShown){
			//Button MainMenu
			GUI.skin = button_mainmenu;
			// Both this button and Restart take their size from the restart skin's active
			// background.
			if(GUI.Button(new Rect(Utils.getX(330),Utils.getY(210), Utils.getX(button_restart.button.active.background.width), Utils.getY(button_restart.button.active.background.height)),"")){
				Button_MainMenu_OnClick();
			}
			
			//Button Restart
			GUI.skin = button_restart;
			if(GUI.Button(new Rect(Utils.getX(330),Utils.getY(260), Utils.getX(button_restart.button.active.background.width), Utils.getY(button_restart.button.active.background.height)),"")){
				// Raised without a null check, so a handler must be attached before the dialog is
				// shown.
				Button_Restart_OnClick();
			}

			
			// Shown only after a type 1 game over in build indices below 13. For example, from
			// index 5 it loads index 6, and index 12 is the last that offers it.
			if(crashType==1 && Application.loadedLevel<13){
				//Button next level
				GUI.skin = button_next;
				if(GUI.Button(new Rect(Utils.getX(330),Utils.getY(310), Utils.getX(button_next.button.active.background.width), Utils.getY(button_next.button.active.background.height)),"")){
					Application.LoadLevel(Application.loadedLevel+1);
				}
			}

			// These settings stay in effect for GUI drawn after this call. From the first shown
			// pass on, the restart label size set to getX(22) in the constructor becomes getX(37).
			GUI.skin = button_leaderboard;
			button_leaderboard.label.fontSize = (int)Utils.getX(25f);
			button_restart.label.fontSize = (int)Utils.getX(37f);
			GUI.contentColor = Color.black;
			
			}
		
		}
}
