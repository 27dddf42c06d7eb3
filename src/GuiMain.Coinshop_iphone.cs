/*
 * Draws the coin shop screen with Unity's immediate-mode GUI, so it must run during a GUI pass and
 * redraws everything each time it is called. It first draws a header of shadow, logo, frame and
 * coin counter. When DeviceID is 5, those header parts take their horizontal positions from
 * aspectx_iphone5 instead of aspectx. It then draws six purchase tiles, a banner and a back
 * button. A tile click plays the button sound, passes a product id to gMain.DisplayIABData and
 * logs an analytics event. The back button pops one entry off the state stack that
 * PlayScreenDefault_iphone pushes onto.
 */
using UnityEngine;
public partial class GuiMain : MonoBehaviour
{
	public void CoinshopMenu_iphone()
	{
		int YOffset;
		// Added to the vertical position of the tiles, banner and back button without being
		// multiplied by aspecty, so it shifts them by a fixed 75 units whatever the scale factors
		// are.
		YOffset = 75;
		
		string money;
		// The custom format "0,0" inserts the current culture's group separator and forces at
		// least two digits: 1234567 becomes "1,234,567", and 5 becomes "05".
		money = string.Format("{0:0,0}",gMain.CoinNum);
		
		// Both branches draw the same header. Only the horizontal factor for the shadow, logo,
		// coin group and counter changes, and the counter uses a different skin in each branch.
		// The frame group uses guioffsetx and aspectx in both branches.
		if(DeviceID == 5)
		{
		
		GUI.skin = MainMenuShadow;
		GUIStyle MainMenuShadowStyle;
		MainMenuShadowStyle = GUI.skin.GetStyle("Label"); 
		
		// The label text is empty, so only the background of the current skin's Label style is
		// drawn; assigning GUI.skin just before is what picks the image.
		GUI.Label(new Rect(aspectx_iphone5*0f,aspecty*46f,aspectx_iphone5*1024,aspecty*256), string.Empty);
		
		GUI.skin = MainMenuLogo;
		GUIStyle MainMenuLogoStyle;
		MainMenuLogoStyle = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx_iphone5*256f,aspecty*46f,aspectx_iphone5*512,aspecty*256), string.Empty);
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*(75-guiOffsety),aspectx*315, aspecty*142));
		
		// A 1024x1024 custom style drawn at a negative offset inside a 315x142 group is clipped to
		// that group. Only the region of the sheet from (697,438) to (1012,580) shows. Every later
		// group-and-negative-offset pair in these menus picks a region of a shared sheet the same
		// way.
		GUI.Label(new Rect(aspectx*-697, aspecty*-438,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.EndGroup();
		
		//******************** BUTTON COIN MENU
		
		GUI.BeginGroup(new Rect(aspectx_iphone5*803,aspecty*68,aspectx*136, aspecty*202));
		
		// Shows the sheet region starting at (175,202), clipped to the 136x202 group, behind the
		// coin counter.
		if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			
		}
		
		GUI.EndGroup(); 
		    
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle MainMenuGuiCoinNumStyle;
		MainMenuGuiCoinNumStyle = GUI.skin.GetStyle("Label");
		
		// Drawn after the button so the number appears on top of its graphic, because the GUI
		// paints in call order.
		GUI.Label(new Rect(aspectx_iphone5*786,aspecty*181,aspectx*154,aspecty*33), money);

		}
		else
		{
		
		GUI.skin = MainMenuShadow;
		GUIStyle MainMenuShadowStyle;
		MainMenuShadowStyle = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx*0f,aspecty*46f,aspectx*1024,aspecty*256), string.Empty);
		
		GUI.skin = MainMenuLogo;
		GUIStyle MainMenuLogoStyle;
		MainMenuLogoStyle = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx*256f,aspecty*46f,aspectx*512,aspecty*256), string.Empty);
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*(75-guiOffsety),aspectx*315, aspecty*142));
		
		GUI.Label(new Rect(aspectx*-697, aspecty*-438,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.EndGroup();
		
		//******************** BUTTON COIN MENU
		
		GUI.BeginGroup(new Rect(aspectx*803,aspecty*68,aspectx*136, aspecty*202));
		
		if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			
		}
		
		GUI.EndGroup(); 
		    
		GUI.skin = MainMenuGuiCoinNumIphone;
		GUIStyle MainMenuGuiCoinNumIphoneStyle;
		MainMenuGuiCoinNumIphoneStyle = GUI.skin.GetStyle("Label");
		
		GUI.Label(new Rect(aspectx*786,aspecty*181,aspectx*154,aspecty*33), money);	
		}
		
		//******************** SETTING TEXT ACROSS MENUS
		
		GUI.skin = MainMenuFont10;
		GUIStyle headerText;
		headerText = GUI.skin.GetStyle("Label");					
		// GetStyle returns the skin's own Label style object, so these assignments change
		// MainMenuFont10 itself, and the change persists into later labels and later calls. That
		// is why each block below sets the colour and alignment again before drawing.
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		// Price labels and tiles form a three-by-two grid. Columns start at 210, 378 and 546. The
		// first row has its price at 167 and its tile at 197; the second has them at 268 and about
		// 296, all scaled and then shifted by YOffset.
		GUI.Label(new Rect(guioffsetx+aspectx*210,YOffset+aspecty*167,aspectx*156,aspecty*40),"15,000");
		
	    string percent;
		// One string is reused for every tile's bonus caption; each tile assigns its own text
		// before drawing it.
		percent = "no bonus";
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*210,YOffset+aspecty*197,aspectx*156,aspecty*72));
		
		//******************** BUTTON COIN 15,000
		
		if(GUI.Button(new Rect(aspectx*-35,aspecty*-444,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// The product id passed here and the "Coin" value logged below (the amount in
			// thousands, e.g. "15" for 15,000) must stay in step with this tile's price label and
			// bonus caption.
			gMain.DisplayIABData("farm2_coins_aa");

		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "15");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		// Coordinates are relative to the tile group opened above, so the caption sits in the
		// lower part of the tile; it has to be drawn before EndGroup closes that group.
		GUI.Label(new Rect(aspectx*55,aspecty*49,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		
	    GUI.skin = MainMenuFont10;
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(guioffsetx+aspectx*378,YOffset+aspecty*167,aspectx*156,aspecty*40),"40,000");
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*378,YOffset+aspecty*197,aspectx*156,aspecty*72));
		
		//******************** BUTTON COIN 40,000
		
				
		if(GUI.Button(new Rect(aspectx*-37,aspecty*-532,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			 // Second tile: 40,000 coins, logged as "40".
			 gMain.DisplayIABData("farm2_coins_b");
				
		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "40");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		percent = "33% bonus";
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(aspectx*55,aspecty*49,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		   
		GUI.skin = MainMenuFont10;
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(guioffsetx+aspectx*546,YOffset+aspecty*167,aspectx*156,aspecty*40),"90,000");
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*546,YOffset+aspecty*197,aspectx*156,aspecty*72));
		
		//******************** BUTTON COIN 90,000
		
		if(GUI.Button(new Rect(aspectx*-35,aspecty*-619,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Third tile: 90,000 coins, logged as "90".
			gMain.DisplayIABData("farm2_coins_c");
			
		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "90");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		percent = "100% bonus";
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(aspectx*55,aspecty*49,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		    
		GUI.skin = MainMenuFont10;
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(guioffsetx+aspectx*210,YOffset+aspecty*268,aspectx*156,aspecty*40),"250,000");
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*210,YOffset+aspecty*296,aspectx*156,aspecty*73));
		
		//******************** BUTTON COIN 250,000
		
	
		if(GUI.Button(new Rect(aspectx*-37,aspecty*-708,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// First tile of the second row: 250,000 coins, logged as "250".
			gMain.DisplayIABData("farm2_coins_d");
			
		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "250");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		percent = "233% bonus";
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(aspectx*55,aspecty*50,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		  
		GUI.skin = MainMenuFont10;
			 
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(guioffsetx+aspectx*378,YOffset+aspecty*268,aspectx*156,aspecty*40),"600,000");
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*378,YOffset+aspecty*295,aspectx*155,aspecty*75));
		
		//******************** BUTTON COIN 600,000
		
		if(GUI.Button(new Rect(aspectx*-36,aspecty*-796,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// 600,000 coins, logged as "600".
			gMain.DisplayIABData("farm2_coins_e");
			
		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "600");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		percent = "470% bonus";
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(aspectx*55,aspecty*52,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		   
		GUI.skin = MainMenuFont10;
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(guioffsetx+aspectx*546,YOffset+aspecty*268,aspectx*156,aspecty*40),"2,250,000");
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*546,YOffset+aspecty*295,aspectx*156,aspecty*78));
		
		//******************** BUTTON COIN 2,250,000
		
		
		if(GUI.Button(new Rect(aspectx*-38,aspecty*-887,aspectx*1024,aspecty*1024),string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
  			// 2,250,000 coins, logged as "2250".
  			gMain.DisplayIABData("farm2_coins_f");
			
		   System.Collections.Generic.Dictionary<string, string> eventParamCoin = new System.Collections.Generic.Dictionary<string, string>();
		   eventParamCoin.Add("Coin", "2250");
           FlurryAndroid.logEvent("coinshop_coins_click", eventParamCoin, false);
		}
		
		GUI.skin = MainMenuFont8;
		percent = "1400% bonus";
		
		headerText = GUI.skin.GetStyle("Label");					
		headerText.normal.textColor = new Color32(255,255,255,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(aspectx*55,aspecty*52,aspectx*98,aspecty*26),percent);
		
		GUI.EndGroup();
		  
		//******************** ADD MORE COIN MORE BONUS
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*268,YOffset+aspecty*393,aspectx*393,aspecty*42),string.Empty);
		
		// Banner background: the sheet region from (372,74), clipped to the 393x42 banner group.
		GUI.Label(new Rect(aspectx*-372, aspecty*-74,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.skin = MainMenuFont10;
		
		headerText = GUI.skin.GetStyle("Label");					
		// Turns the shared Label style cyan for the banner text. The back button block turns it
		// yellow again, and each tile block sets white on the next call.
		headerText.normal.textColor = new Color32(0,255,252,255);
		
		GUI.Label(new Rect(0f,aspecty*5,aspectx*393,aspecty*42),"MORE COINS MORE FUN! :)");
		
		GUI.EndGroup();
		  
		// A 70x71 decorative image showing the sheet region from (384,442). It sits beside the
		// bottom-right tile, with no text or input.
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*690,YOffset+aspecty*330,aspectx*70,aspecty*71),string.Empty);
		
		GUI.Label(new Rect(aspectx*-384,aspecty*-442,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.EndGroup();
		
		//******************** BACK BUTTON
		
		GUI.skin = MainMenuFont10;
		
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*57,
		                        YOffset+aspecty*406,aspectx*121,aspecty*55));
		
		if(GUI.Button(new Rect(aspectx* -38,aspecty* -344,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Stores the current state in gMain.OldState, moves stateIndex down one and makes that
			// lower entry the game state. This needs an earlier push, such as the money button in
			// PlayScreenDefault_iphone, to have left stateIndex above zero.
			gMain.OldState = stateManager[stateIndex];
			stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
		
		headerText = GUI.skin.GetStyle("Label");

		headerText.normal.textColor = new Color32(255,255,0,255);

		// Drawn inside the button's group after the button, so the yellow "Back" text covers the
		// button graphic at group-relative (0,0).
		GUI.Label(new Rect(0,aspecty*0,aspectx*  121,aspecty*55),"Back");
		
		GUI.EndGroup();
	}


}
