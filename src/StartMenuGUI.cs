/*
 * Draws the same two-page start menu as a fixed layout, with every position a pixel offset from
 * the screen centre or bottom edge and no scaling. currentMenu 0 shows Enter, About and Quit; any
 * other value shows the About text and a Back button.
 */
using System;using Boo.Lang;using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class StartMenuGUI : MonoBehaviour
{
	
	public int currentMenu;
	
	public GUISkin gSkin;
	
	private bool isLoading;
	
	public StartMenuGUI()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			UnityEngine.Debug.Log("StartMenuGUI: GUI Skin object missing!");
		}
		if (currentMenu == 0)
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2) - 197, 50, 540, 160), "The Door Within: Alleble", "mainMenuTitle");
			// The y positions of these buttons count up from the bottom edge. At 768 tall, Enter,
			// About and Quit sit at 168, 248 and 328.
			if (GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 150, UnityEngine.Screen.height - 600, 140, 70), "Enter"))
			{
				// isLoading is never cleared here, so once it is set the Loading label is drawn on
				// every later pass of the main page.
				isLoading = true;
				UnityEngine.Application.LoadLevel("Alleble");
			}
			if (GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 150, UnityEngine.Screen.height - 520, 140, 70), "About"))
			{
				currentMenu = 1;
			}
			if (!(((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) || (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer))))
			{
				if (GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 150, UnityEngine.Screen.height - 440, 140, 70), "Quit"))
				{
					UnityEngine.Application.Quit();
				}
			}
			if (isLoading)
			{
				GUI.Label(new Rect((UnityEngine.Screen.width / 2) - 110, (UnityEngine.Screen.height / 2) - 60, 400, 70), "Loading...", "mainMenuTitle");
			}
		}
		else
		{
			GUI.Label(new Rect((UnityEngine.Screen.width / 2) - 197, 50, 540, 160), "About", "AboutMenuTitle");
			// About-page controls are not in a group, so each rectangle is in screen coordinates.
			// At 768 tall the text box top is 384 − 320 = 64.
			if (GUI.Button(new Rect((UnityEngine.Screen.width / 2) + 180, (UnityEngine.Screen.height / 2) + 65, 140, 70), "Back"))
			{
				currentMenu = 0;
			}
			GUI.Box(new Rect((UnityEngine.Screen.width / 2) - 200, (UnityEngine.Screen.height / 2) - 320, 350, 455), "Thank you Wayne Thomas Batson for writing the Door Within series, otherwise I wouldn't have had any descriptions to base this off of, and the world would have never gotten three very good books.\n\nA very big thanks to my two brothers, without whose help I probably wouldn't have been able to make this.\n\ncgtextures.com was heavily relied on during the creation of this project because of their wonderful high-quality textures.\n \n Made completely with Blender and the Unity game engine. \n \n MidaZo.com");
		}
	}
	
	public virtual void Main()
	{
	}
}
