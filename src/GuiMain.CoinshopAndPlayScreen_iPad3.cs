/*
 * Draws two menu screens with Unity's immediate-mode GUI, so each method redraws everything and
 * checks its buttons on every GUI pass. The first is a coin shop with six packs. The second is the
 * mode-select play screen, split into a header (logo, fuel and shop buttons, coin count) and a
 * main part (mode toggles, description, Back and Next). Each image is cut from a 1024-pixel atlas
 * by drawing it at a negative offset inside a small GUI group, so only the group's window shows.
 * Navigation treats stateManager as a stack indexed by stateIndex, and gMain.GameState is copied
 * from the slot it points at. The header's unlimited fuel button sets bShowNotEnoughtCoinFuel,
 * which stops the main part from drawing.
 */
using System.Collections.Generic;

using UnityEngine;


public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Layout: a fixed, unscaled yofs of 300 is added to the scaled y of every pack element. The
	/// packs form two rows of three, at x 210, 378 and 546. Each pack has a large price label above
	/// a group holding its buy button and a small bonus label.
	/// </summary>
	public void CoinshopMenu_iPad3()
	{
		int yofs = 300; 
		// The custom format "0,0" groups thousands and keeps at least two digits. For example
		// 1234567 becomes "1,234,567", while 5 becomes "05" and 0 becomes "00".
		string labelText = string.Format("{0:0,0}", gMain.CoinNum);
		
		GUI.skin = MainMenuShadow;
		GUIStyle style = GUI.skin.GetStyle("Label");	
		// An empty label draws only the Label style's own background from the shadow skin.
		GUI.Label(new Rect(aspectx * 0, aspecty * 100, aspectx * 1024, aspecty * 256), string.Empty);
		
		GUI.skin = MainMenuLogo_ipad3;
		style = GUI.skin.GetStyle("Label");	
		GUI.Label( new Rect(512, aspecty * 100, 1024, 512), string.Empty);
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 275, guiYoffset + aspecty *(75 - guiOffsety), aspectx * 315, aspecty * 142 ));	
		{
			// The atlas is drawn at (-697, -438) inside a 315 by 142 group, so only that window of
			// the atlas is visible.
			GUI.Label(new Rect(aspectx * (-697), aspecty * (-438), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);	
		}
		GUI.EndGroup(); 
		
		GUI.BeginGroup(new Rect(aspectx * (803), aspecty * 122, aspectx * 136, aspecty * 202));
		{
			// This button shows the same atlas region as the play screen's shop button, so the
			// header looks the same on both screens.
			if (GUI.Button(new Rect(aspectx * (-175), aspecty * (-202), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				
			}	
		}
		GUI.EndGroup();
		
		GUI.skin = MainMenuGuiCoinNumIpad3;
		GUIStyle styleT = GUI.skin.GetStyle("Label");	
		// The coin count is drawn with its own skin, in the same rectangle the play screen uses.
		GUI.Label(new Rect(aspectx * (786), aspecty * (228), aspectx * 154, aspecty * 33), labelText);
		
		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		// GetStyle returns the skin's shared style object, so this colour and alignment stay on
		// the skin for every later label that uses it. That is why each block sets them again
		// before drawing.
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * 210, yofs + aspecty * (167), aspectx * 156, aspecty * 40), "15,000");	
		
		// The first pack has no bonus, so its text is always "no bonus". Each later pack
		// reassigns labelText before drawing its own label.
		labelText = "no bonus";
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (210), yofs + aspecty * (197), aspectx * 156, aspecty * 72));
		{
			// The group's rectangle limits both the part of the atlas that shows and the area that
			// responds to clicks. Each pack's button therefore uses a different negative offset to
			// show its own atlas region.
			if (GUI.Button(new Rect(aspectx * (-35), aspecty * (-444), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// The string passed to DisplayIABData selects the pack. The analytics event below
				// records the pack size in thousands, so "15" here matches the "15,000" price
				// label.
				gMain.DisplayIABData("farm2_coins_aa");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "15");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			// The skin is switched to the smaller font while still inside the group, so the bonus
			// label sits at group-relative coordinates under the button.
			GUI.skin = GarageMenuFontSkin24;	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect(aspectx * 55, aspecty * 49, aspectx * 98, aspecty * 26), labelText);	
			
		}
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * (378), yofs + aspecty * (167), aspectx * 156, aspecty * 40), "40,000");	
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (378), yofs + aspecty * (197), aspectx * 156, aspecty * 72));
		{
			if (GUI.Button(new Rect(aspectx * (-37), aspecty * (-532), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_b");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "40");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			GUI.skin = GarageMenuFontSkin24;
			// This yields "33% bonus". Later packs format 50, 100, 160 and 560 the same way, each
			// overwriting labelText just before its own label.
			labelText = string.Format("{0}% bonus", 33);	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect(aspectx * 55, aspecty * 49, aspectx * 98, aspecty * 26), labelText);	
		}
		GUI.EndGroup();

			
		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * (546), yofs + aspecty * (167), aspectx * 156, aspecty * 40), "90,000");	
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (546), yofs + aspecty * (197), aspectx * 156, aspecty * 72));
		{
			if (GUI.Button(new Rect(aspectx * (-35), aspecty * (-619), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_c");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "90");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			GUI.skin = GarageMenuFontSkin24;
			labelText = string.Format("{0}% bonus", 50);	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect(aspectx * 55, aspecty * 49, aspectx * 98, aspecty * 26), labelText);	
		}
		GUI.EndGroup();

		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * 210, yofs + aspecty * (268), aspectx * 156, aspecty * 40), "250,000");	
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 210, yofs + aspecty * (296), aspectx * 156, aspecty * 73));
		{
			if (GUI.Button(new Rect(aspectx * (-37), aspecty * (-708), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_d");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "250");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			GUI.skin = GarageMenuFontSkin24;
			labelText = string.Format("{0}% bonus", 100);	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			// The bonus label's y offset is 49 for the first row but 50 or 52 in the second row,
			// matching slightly different group heights.
			GUI.Label(new Rect(aspectx * 55, aspecty * 50, aspectx * 98, aspecty * 26), labelText);	
		}
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * (378), yofs + aspecty * (268), aspectx * 156, aspecty * 40), "600,000");	
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (378), yofs + aspecty * (295), aspectx * 155, aspecty * 75));
		{
			if (GUI.Button(new Rect(aspectx * (-36), aspecty * (-796), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_e");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "600");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			GUI.skin = GarageMenuFontSkin24;
			labelText = string.Format("{0}% bonus", 160);	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect(aspectx * 55, aspecty * 52, aspectx * 98, aspecty * 26), labelText);	
		}
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin40;
		style = GUI.skin.GetStyle("Label");	
		style.normal.textColor = new Color32(255,255,255,255);
		style.alignment = TextAnchor.MiddleCenter;	
		GUI.Label(new Rect(guioffsetx + aspectx * (546), yofs + aspecty * (268), aspectx * 156, aspecty * 40), "2,000,000");	
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (546), yofs + aspecty * (295), aspectx * 156, aspecty * 78));
		{
			if (GUI.Button(new Rect(aspectx * (-38), aspecty * (-887), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				gMain.DisplayIABData("farm2_coins_f");
				
				Dictionary<string, string> paramMap = new Dictionary<string, string>();
				paramMap.Add("Coin", "2000");
				FlurryAndroid.logEvent("coinshop_coins_click", paramMap);
			}
			
			GUI.skin = GarageMenuFontSkin24;
			labelText = string.Format("{0}% bonus", 560);	
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,255,255);
			style.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect(aspectx * 55, aspecty * 52, aspectx * 98, aspecty * 26), labelText);	
		}
		GUI.EndGroup();


		
		
		
		
		// Banner: the atlas strip is drawn as a background, and the slogan is drawn over it in
		// cyan at the group's full width.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (268), yofs + aspecty * 393, aspectx * 393, aspecty * 42), string.Empty);
		{
			GUI.Label( new Rect(aspectx * -372, aspecty * -74, aspectx * 1024, aspecty * 1024 ),string.Empty, MenuGuiSkin.customStyles[0]);
			GUI.skin = GarageMenuFontSkin40;
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(0, 255, 252, 255);
			GUI.Label(new Rect(0, aspecty * (5), aspectx * 393, aspecty * 42),"MORE COINS MORE FUN! :)");
		}
		GUI.EndGroup();
		
		// A 70 by 71 group shows one more fixed atlas image to the right of the banner; it takes
		// no input.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * (690), yofs + aspecty * (330), aspectx * (70), aspecty * (71) ), string.Empty);
		{	
			GUI.Label( new Rect(aspectx * (-384), aspecty * (-442), aspectx * 1024, aspecty * 1024 ),string.Empty, MenuGuiSkin.customStyles[0]);	
		}
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin40;	
		GUI.BeginGroup(new Rect( guioffsetx + aspectx * (57), yofs + aspecty * (406), aspectx * 121, aspecty * 55) );
		{
			if( GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024),string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// OldState is saved before the index moves, so it records the shop screen being
				// left. Decrementing stateIndex pops back to whatever state sits in the slot
				// below, without clearing the slot above.
				gMain.OldState = stateManager[stateIndex];
				stateIndex -= 1;
				gMain.GameState = stateManager[stateIndex];	
			}
			
			style = GUI.skin.GetStyle("Label");	
			style.normal.textColor = new Color32(255,255,0,255);
			// The skin was set to GarageMenuFontSkin40 before the group opened, so the yellow
			// "Back" label fills the same 121 by 55 rectangle as the button.
			GUI.Label(new Rect(0, aspecty * (0), aspectx * 121, aspecty * 55),"Back");			
		}
		GUI.EndGroup();

		
		
	}
	
	
	/// <summary>
	/// Header of the play screen. It draws the shadow, logo and title art, an unlimited fuel button
	/// shown only in mode select, the shop button, and the coin count.
	/// </summary>
	private void PlayScreenDefault_iPad3()
	{
		string coinText = string.Format("{0:0,0}", gMain.CoinNum);
		int yofs = 300;
		
		GUI.skin = MainMenuShadow;
		GUIStyle style = GUI.skin.GetStyle("Label");	
		GUI.Label(new Rect(aspectx * 0, aspecty * 100, aspectx * 1024, aspecty * 256), string.Empty);
		
		// This uses the MainMenuLogo skin, whereas the coin shop uses MainMenuLogo_ipad3 in the
		// same rectangle.
		GUI.skin = MainMenuLogo;
		style = GUI.skin.GetStyle("Label");	
		GUI.Label(new Rect(512, aspecty * 100, 1024, 512), string.Empty);
		
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 275, guiYoffset + aspecty * (75 - guiOffsety), aspectx * 315, aspecty * 142 ));	
		{
			GUI.Label(new Rect(aspectx * (-697), aspecty * (-438), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);	
		}
		GUI.EndGroup(); 	
		
		
		// The fuel button appears only while unlimited fuel is not owned and the game is in
		// MODESELECT. Otherwise this header draws without it.
		if( gMain.bUnlimitedFuel == false && gMain.GameState == (int)GameMain.GameStates.MODESELECT )
		{
			//Unlimited Fuel button
			GUI.BeginGroup(new Rect(aspectx * (118), aspecty * 122, aspectx * 128, aspecty * 114));
			if( GUI.Button(new Rect(aspectx * (-865), aspecty * (-76), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				// Setting this flag makes PlayScreenMain_iPad3 skip all of its drawing on later
				// passes.
				bShowNotEnoughtCoinFuel = true;
				
				FlurryAndroid.logEvent("main_unlimitedfuel_click");
			}
			GUI.EndGroup();
		}
		
		// Shop button
		GUI.BeginGroup(new Rect(aspectx * (803), aspecty * 122, aspectx * 136, aspecty * 202));
		{
			if (GUI.Button(new Rect(aspectx * (-175), aspecty * (-202), aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
				// Push: the index is advanced and the new slot is overwritten with BUYSTATE. Any
				// state stored there earlier is replaced, and the coin shop's Back button later
				// pops to this slot's predecessor.
				stateIndex += 1;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
			}	
		}
		GUI.EndGroup();
		
		
		GUI.skin = MainMenuGuiCoinNumIpad3;
		GUIStyle styleT = GUI.skin.GetStyle("Label");	
		GUI.Label(new Rect(aspectx * (786), aspecty * (228), aspectx * 154, aspecty * 33), coinText);
	}
	
	/// <summary>
	/// Main part of the play screen, drawn only while bShowNotEnoughtCoinFuel is false. It shows
	/// two mode toggles, the current mode's description, Back and Next buttons, and the names of
	/// the two modes.
	/// </summary>
	private void PlayScreenMain_iPad3()
	{
		int yofs = 300;
		if( bShowNotEnoughtCoinFuel == false )
		{

			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 441, yofs + aspecty * 198, aspectx * 227, aspecty * 164));
			{
				// GUI.Toggle returns the new state, so assigning it back to the field keeps the
				// selection across passes. Both toggles use the same style with different atlas
				// offsets.
				bHaulageSelected = GUI.Toggle(new Rect(aspectx * (-757), aspecty * (-742), aspectx * 1024, aspecty * 1024), bHaulageSelected, string.Empty, MenuGuiSkin2.customStyles[1]);	
			}
			GUI.EndGroup();
			
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 194, yofs + aspecty * 198, aspectx * 227, aspecty * 164));
			{
				bPracticeSelected = GUI.Toggle(new Rect(aspectx * (-757), aspecty * (-402), aspectx * 1024, aspecty * 1024), bPracticeSelected, string.Empty, MenuGuiSkin2.customStyles[1]);	
			}
			GUI.EndGroup();
			
			
			GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80, yofs + aspecty * (436), aspectx * 671, aspecty * 56), string.Empty);
			{	
				GUI.Label( new Rect(aspectx * -22, aspecty * - 824, aspectx * 1024, aspecty * 1024 ),string.Empty, MenuGuiSkin2.customStyles[0]);
				
				GUI.skin = GarageMenuFontSkin40;
				
				GUIStyle styleT = GUI.skin.GetStyle("Label");	
				styleT.normal.textColor = new Color32(255, 255, 255, 255);
				
				// The description is indexed by gMain.GameMode, so GameMode must be a valid index
				// into ModeDescriptor.
				GUI.Label(new Rect(aspectx * 110, 0, aspectx * 471, aspecty * 56), gMain.ModeDescriptor[gMain.GameMode]);
			}
			GUI.EndGroup();
			
			GUI.skin = GarageMenuFontSkin40;	
			GUI.BeginGroup(new Rect( guioffsetx + aspectx * (57), yofs + aspecty * (436), aspectx * 121, aspecty * 55) );
			{	
				if( GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024),string.Empty, MenuGuiSkin.customStyles[1]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					// The same pop as the coin shop's Back button: OldState records the current
					// state, then the index steps down one slot.
					gMain.OldState = stateManager[stateIndex];
					stateIndex -= 1;
					gMain.GameState = stateManager[stateIndex];	
				}
				
				GUIStyle styleT = GUI.skin.GetStyle("Label");	
				styleT.normal.textColor = new Color32(255,255,0,255);
				GUI.Label(new Rect(0, aspecty * (0), aspectx * 121, aspecty * 55),"Back");			
			}
			GUI.EndGroup();
			
			GUI.skin = GarageMenuFontSkin40;	
			GUI.BeginGroup(new Rect( guioffsetx + aspectx * (683), yofs + aspecty * (436), aspectx * 121, aspecty * 55) );
			{	
				// Next uses the same atlas region as Back; only its group position and label
				// differ.
				if( GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024),string.Empty, MenuGuiSkin.customStyles[1]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					// Practice mode calls ResumeGame, then pushes GARAGE. Every other mode pushes
					// LEVELSELECT instead and logs which control mode is active.
					if( gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE )
					{
						gMain.ResumeGame();
						
						gMain.OldState = stateManager[stateIndex];
						stateIndex += 1;
						stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
						gMain.GameState = stateManager[stateIndex];
						
						FlurryAndroid.logEvent("practice_click");
						
					}
					else
					{
						gMain.OldState = stateManager[stateIndex];
						stateIndex += 1;
						stateManager[stateIndex] = (int)GameMain.GameStates.LEVELSELECT;
						gMain.GameState = stateManager[stateIndex];
						
						Dictionary<string, string> paramMap = new Dictionary<string, string>();
						// The control_mode parameter is "Tilt" when bEnableAccelerator is true and
						// "Normal" otherwise.
						if( gMain.bEnableAccelerator == true )
							paramMap.Add("control_mode", "Tilt");
						else
							paramMap.Add("control_mode", "Normal");
						FlurryAndroid.logEvent("delivery_click", paramMap);
					}
				}
				
				GUIStyle styleT = GUI.skin.GetStyle("Label");	
				styleT.normal.textColor = new Color32(255,255,0,255);
				GUI.Label(new Rect(0, aspecty * (0), aspectx * 121, aspecty * 55),"Next");			
			}
			GUI.EndGroup();
		
		
			GUI.skin = GarageMenuFontSkin40;	
			GUIStyle styleLabel = GUI.skin.GetStyle("Label");	
			styleLabel.normal.textColor = new Color32(238, 251, 66, 255);
			styleLabel.alignment = TextAnchor.MiddleCenter;	
			// The mode names are drawn in yellow above their toggles: PRACTICE over the left
			// toggle at x 194 and HAULAGE over the right one at x 441. Both are read from
			// GameModeNames by casting the enum to an index.
			GUI.Label(new Rect( guioffsetx + (aspectx * 254), yofs + aspecty * 171, aspectx * 100, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);	

			GUI.skin = GarageMenuFontSkin40;	
			styleLabel = GUI.skin.GetStyle("Label");	
			styleLabel.normal.textColor = new Color32(238, 251, 66, 255);
			styleLabel.alignment = TextAnchor.MiddleCenter;	
			GUI.Label(new Rect( guioffsetx + (aspectx * 502), yofs + aspecty * 171, aspectx * 100, aspecty * 32), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);		
		}
	}
}
