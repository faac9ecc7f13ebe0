/*
 * Draws a two-page start menu with Unity's immediate-mode GUI, rebuilt on every OnGUI pass and
 * also run in the editor. currentMenu selects the page: 0 shows Enter, About and Quit, and any
 * other value shows the About panel.
 */
using System;using Boo.Lang;using UnityEngine;using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class ResponsiveMenuGUI : MonoBehaviour
{
	
	public int currentMenu;
	
	public GUIStyle backButton;
	
	public GUISkin gSkin;
	
	private bool isLoading;
	
	public float resolution_ratio_x;
	
	public float resolution_ratio_y;
	
	public float actual_height;
	
	public float actual_width;
	
	public float native_height;
	
	public float native_width;
	
	public ResponsiveMenuGUI()
	{
		native_height = 768;
		native_width = 1024;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		actual_height = UnityEngine.Screen.height;
		actual_width = UnityEngine.Screen.width;
		// Both ratios compare the screen to the 1024x768 design size and are capped at 1, so they
		// can shrink offsets but never grow them. Only the x ratio is used below.
		resolution_ratio_y = actual_height / native_height;
		resolution_ratio_x = actual_width / native_width;
		if (!(resolution_ratio_y <= 1))
		{
			resolution_ratio_y = 1;
		}
		if (!(resolution_ratio_x <= 1))
		{
			resolution_ratio_x = 1;
		}
		if (gSkin)
		{
			GUI.skin = gSkin;
		}
		else
		{
			UnityEngine.Debug.Log("ResponsiveMenuGUI: GUI Skin object missing!");
		}
		if (currentMenu == 0)
		{
			GUI.Label(new Rect((UnityEngine.Screen.width - 540) / 2, 50, 540, 160), "The Door Within: Alleble", "mainMenuTitle");
			// The button column is centred and then pushed right by 170 times the x ratio. At 800
			// wide that is 170 × 0.78125 ≈ 132.8 pixels; at 1920 wide the capped ratio gives 170.
			if (GUI.Button(new Rect(((UnityEngine.Screen.width - 140) / 2) + (170 * resolution_ratio_x), 200, 140, 70), "Enter"))
			{
				isLoading = true;
				UnityEngine.Application.LoadLevel("Alleble");
			}
			if (GUI.Button(new Rect(((UnityEngine.Screen.width - 140) / 2) + (170 * resolution_ratio_x), 280, 140, 70), "About"))
			{
				currentMenu = 1;
			}
			// Quit is left out on the Windows and OS X web player platforms.
			if (!(((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) || (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer))))
			{
				if (GUI.Button(new Rect(((UnityEngine.Screen.width - 140) / 2) + (170 * resolution_ratio_x), 360, 140, 70), "Quit"))
				{
					UnityEngine.Application.Quit();
				}
			}
			if (isLoading)
			{
				GUI.Label(new Rect((UnityEngine.Screen.width - 400) / 2, (UnityEngine.Screen.height - 70) / 2, 400, 70), "Loading...", "mainMenuTitle");
			}
		}
		else
		{
			GUI.Label(new Rect((UnityEngine.Screen.width - 540) / 2, 50, 540, 160), "About", "AboutMenuTitle");
			// Controls inside the group use coordinates relative to its corner, so Back at
			// (270,410) sits inside the 350x455 box. At 768 tall the group top is 313/2 = 156
			// after integer division, minus 90, which gives 66.
			GUI.BeginGroup(new Rect((UnityEngine.Screen.width - 350) / 2, ((UnityEngine.Screen.height - 455) / 2) - 90, 350, 455));
			GUI.Box(new Rect(0, 0, 350, 455), "A thank you to Wayne Thomas Batson for writing the Door Within series. His detailed descriptions allowed me to build this world for you to explore.\n\nAlso, big thanks to my two brothers, without whose help I probably wouldn't have been able to make this.\n\ncgtextures.com was heavily relied on during the creation of this project because of their wonderful high-quality textures.\n \n Made completely with Blender and the Unity game engine. \n \n MidaZo.com");
			if (GUI.Button(new Rect(270, 410, 70, 35), "Back", backButton))
			{
				currentMenu = 0;
			}
			GUI.EndGroup();
		}
	}
	
	public virtual void Main()
	{
	}
}
