/*
 * Draws the main play screen header and handles its two buttons. The fuel button appears only
 * without unlimited fuel, and clicking it raises bShowNotEnoughtCoinFuel and logs an event. The
 * coin counter button pushes BUYSTATE onto the state stack. As in the coin shop, DeviceID 5
 * switches several horizontal positions to aspectx_iphone5.
 */
using UnityEngine;
public partial class GuiMain : MonoBehaviour
{
	void PlayScreenDefault_iphone()
	{
		
		string money;
		// Same "0,0" format as the coin shop: at least two digits with group separators, e.g. 5
		// becomes "05".
		money = string.Format("{0:0,0}",gMain.CoinNum);
		
		if(DeviceID == 5)
		{

//******************** MENU BACKGROUND
		
		GUI.skin = MainMenuShadow;
		GUIStyle MainMenuShadowStyle;
		MainMenuShadowStyle = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx_iphone5*0f,aspecty*46f,aspectx_iphone5*1024,aspecty*256), string.Empty);
		
		GUI.skin = MainMenuLogo;
		GUIStyle MainMenuLogoStyle;
		MainMenuLogoStyle = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx_iphone5*256f,aspecty*46f,aspectx_iphone5*512,aspecty*256), string.Empty);
		
		//FRAME TEXT BAR
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*(75-guiOffsety),aspectx*315, aspecty*142));
		
		GUI.Label(new Rect(aspectx*-697, aspecty*-438,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.EndGroup();
		
		//******************** BUTTON COIN FUEL
		
		if(gMain.bUnlimitedFuel == false)
		{
		GUI.BeginGroup(new Rect(aspectx_iphone5*118,aspecty*68,aspectx*128, aspecty*114));
		
		if(GUI.Button(new Rect(aspectx*-865,aspecty*-76,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
				
			// Only raises the flag and logs the click; no coins are spent here.
			bShowNotEnoughtCoinFuel = true;
			FlurryAndroid.logEvent("gamemode_unlimitedfuel_click", false);
		}
		
		GUI.EndGroup();
		}
		//******************** BUTTON MONEY TEXT
		
		GUI.BeginGroup(new Rect(aspectx_iphone5*803,aspecty*68,aspectx*136, aspecty*202));
		
		if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Pushes BUYSTATE: the current state is saved in gMain.OldState, stateIndex moves up
			// one and that slot is overwritten. The back buttons in the coin shop and options
			// menus undo one such push.
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			
			gMain.GameState = stateManager[stateIndex];
		}
		
		GUI.EndGroup(); 
		    
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle MainMenuGuiCoinNumStyle;
		MainMenuGuiCoinNumStyle = GUI.skin.GetStyle("Label");
		
		// Drawn after the button so the formatted coin count lies over the button graphic.
		GUI.Label(new Rect(aspectx_iphone5*786,aspecty*181,aspectx*154,aspecty*33), money);
		}
		else
		{
			GUI.skin = MainMenuShadow;
		GUIStyle MainMenuShadow2;
		MainMenuShadow2 = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx*0f,aspecty*46f,aspectx*1024,aspecty*256), string.Empty);
		
		GUI.skin = MainMenuLogo;
		GUIStyle MainMenuLogo2;
		MainMenuLogo2 = GUI.skin.GetStyle("Label"); 
		
		GUI.Label(new Rect(aspectx*256f,aspecty*46f,aspectx*512,aspecty*256), string.Empty);
		
		//FRAME TEXT BAR
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*(75-guiOffsety),aspectx*315, aspecty*142));
		
		GUI.Label(new Rect(aspectx*-697, aspecty*-438,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		GUI.EndGroup();
		
		//******************** BUTTON COIN FUEL
		
		if(gMain.bUnlimitedFuel == false)
		{
		GUI.BeginGroup(new Rect(aspectx*118,aspecty*68,aspectx*128, aspecty*114));
		
		if(GUI.Button(new Rect(aspectx*-865,aspecty*-76,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
				
			// Same flag and event as the DeviceID 5 branch; only the group's horizontal factor
			// differs.
			bShowNotEnoughtCoinFuel = true;
			FlurryAndroid.logEvent("gamemode_unlimitedfuel_click", false);
		}
		
		GUI.EndGroup();
		}
		//******************** BUTTON MONEY TEXT
		
		GUI.BeginGroup(new Rect(aspectx*803,aspecty*68,aspectx*136, aspecty*202));
		
		if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			
			gMain.GameState = stateManager[stateIndex];
		}
		
		GUI.EndGroup(); 
		    
		GUI.skin = MainMenuGuiCoinNumIphone;
		GUIStyle MainMenuGuiCoinNumIphone2;
		MainMenuGuiCoinNumIphone2 = GUI.skin.GetStyle("Label");
		
		// Uses MainMenuGuiCoinNumIphone here instead of MainMenuGuiCoinNum, matching the coin
		// shop's split.
		GUI.Label(new Rect(aspectx*786,aspecty*181,aspectx*154,aspecty*33), money);
		}
	}

}
