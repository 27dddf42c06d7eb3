/*
 * Draws the iPad menu screens (garage, main menu and options) with Unity's immediate-mode GUI.
 * Each method redraws its whole screen and handles clicks in the same call, so it runs on every
 * GUI pass and keeps no layout state between frames. Screen changes go through a shared stack:
 * stateManager holds the state history, stateIndex points at the current entry, and
 * gMain.GameState and gMain.OldState are updated to match on every push or pop. Flags such as
 * bNotEnoughtCoin and bShowCreditList persist across frames and decide which widgets are drawn or
 * accept clicks. Sizes are authored for a 1024-wide layout and scaled by aspectx and aspecty, with
 * guioffsetx shifting the groups horizontally.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GuiMain : MonoBehaviour{
/// <summary>
/// Draws the garage for the car at currentCar: its name, stats and price, Prev/Next browsing, Buy
/// or Next (start) buttons, Back, and a "Not enough coins" popup while bNotEnoughtCoin is set.
/// While that flag is set, Prev, Next and Back ignore clicks, so the popup's own buttons are the
/// only way out.
/// </summary>
public void GarageMenu_iPad3(){
     
	// These offsets are added to y positions without the aspecty factor, so they shift widgets by
	// a fixed amount whatever the screen scale.
	int iButtonsOffsetY = 170;
	int iButtonsMoveOffsetY = 300;

	
	// Car indices are browsed from 0 to 4 here: Next is hidden on index 4 and Prev on index 0. The
	// two flags only control whether those buttons are drawn further down.
	if(currentCar == 4){
		bEnableNextButton = false; 
	}
	else{
		bEnableNextButton = true; 
	}
	

	if(currentCar == 0){
		bEnablePrewButton = false; 
	}
	else{
		bEnablePrewButton = true; 
	}
	
	
	// The "0,0" custom format adds group separators, so 1234567 becomes "1,234,567" under a
	// culture that uses commas.
	string strNumOfCoins = String.Format("{0:0,0}", gMain.CoinNum);
	
	
	
	GUI.skin = MainMenuShadow;	
	GUIStyle styleLabel = GUI.skin.GetStyle("Label");
	GUI.Label(new Rect(aspectx*0.0f, aspecty*100.0f, aspectx*1024.0f, aspecty*256.0f), string.Empty);//menu
	
	
		
	GUI.skin = MainMenuLogo_ipad3;	
	styleLabel = GUI.skin.GetStyle("Label");
	// Only the y position is scaled here, so the logo keeps a fixed x of 512 and a fixed 1024×512
	// size on any screen.
	GUI.Label(new Rect(512.0f, aspecty*100.0f, 1024.0f, 512.0f), string.Empty);//menu
	
	
	// A GUI group clips everything drawn inside it. A 1024×1024 style drawn at a negative offset
	// therefore shows only the part of its image that falls inside the group's rectangle.
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*275, guiYoffset + aspecty*(75 - guiOffsety), aspectx*315, aspecty*142 ));//buy
	GUI.Label(new Rect(aspectx*-697.0f, aspecty*-438.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	GUI.EndGroup();		
	
	
	
	GUI.BeginGroup (new Rect (aspectx*803.0f, aspecty*122.0f, aspectx*136.0f, aspecty*202.0f ));//coin+	
	{
		// Opens the coin shop by pushing BUYSTATE. This block is the same as the coin+ button on
		// the main menu.
		if(GUI.Button(new Rect(aspectx*-175.0f, aspecty*-202.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// A push saves the current state as OldState, advances stateIndex, writes the new
				// state into the next slot and makes it the active GameState. Back buttons undo
				// this by moving stateIndex down one.
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				FlurryAndroid.logEvent("main_buycoin_click");
			}
		
	}
	GUI.EndGroup();	
	
		
	
	GUI.skin = MainMenuGuiCoinNumIpad3;	
	GUIStyle styleLabel2 = GUI.skin.GetStyle("Label");
	GUI.Label(new Rect(aspectx*786.0f, aspecty*228f, aspectx*154.0f, aspecty*33.0f), strNumOfCoins);//coin
	
	
	
	
	
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*0, 20 + iButtonsOffsetY + aspecty*195, aspectx*186.000f, aspecty*42.0f ));//coin_name
	GUI.Label(new Rect(aspectx*-554.0f, aspecty*-136.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	
	GUI.skin = MainMenuFontSkin48;
	GUIStyle styleText48=GUI.skin.GetStyle("Label");
	// GetStyle returns the skin's own GUIStyle object, so changing its colour or alignment affects
	// every later label drawn with this skin, not only this one.
	styleText48.normal.textColor= new Color32(255, 255, 255, 255);
	styleText48.alignment= TextAnchor.MiddleLeft;
	GUI.Label(new Rect(guioffsetx + aspectx*0.0f, aspecty*5.0f, aspectx*186.000f, aspecty*42.0f), currentTractorAttribute.sType);
	
	// Restores centred alignment on the shared style once the left-aligned car name has been
	// drawn.
	styleText48.alignment= TextAnchor.MiddleCenter;
	
	GUI.EndGroup();	
	
	
	
	
	// Three stat labels share one 517-wide strip at x 2, 170 and 330, each 186 wide, so
	// neighbouring labels overlap slightly.
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*184.000f, iButtonsMoveOffsetY + aspecty*492.000f, aspectx*517.000f, aspecty*43.000f ));//speedfuelноject
	GUI.Label(new Rect(aspectx*-374.0f, aspecty*-12.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	
	GUI.skin = MenuFontSkin32;
			GUIStyle styleText32=GUI.skin.GetStyle("Label");
			styleText32.normal.textColor= new Color32(255, 255, 255, 255);
			styleText32.alignment= TextAnchor.MiddleCenter;
			string speed = String.Format("Speed: {0}km/h", currentTractorAttribute.iMaxSpeed);
			GUI.Label(new Rect(aspectx*2.000f, aspecty*0.000f, aspectx*186.000f, aspecty*43.000f), speed);
	
		// This fetches the same style object again. Fuel is drawn in yellow and the colour is then
		// set back to white for the power label.
		styleText32 = GUI.skin.GetStyle("Label");
		styleText32.normal.textColor= new Color32(238, 251, 66, 255);
		styleText32.alignment= TextAnchor.MiddleCenter;
		string fuel = String.Format("Fuel in tank: {0}", currentTractorAttribute.iMaxFuel);
		GUI.Label(new Rect(aspectx*170.000f, aspecty*0.000f, aspectx*186.000f, aspecty*43.000f), fuel);
		
		styleText32.normal.textColor= new Color32(255, 255, 255, 255);
		styleText32.alignment= TextAnchor.MiddleCenter;
		string power = String.Format("Power: {0} hp", currentTractorAttribute.iMaxPower);
		GUI.Label(new Rect(aspectx*330.000f, aspecty*0.000f, aspectx*186.000f, aspecty*43.000f), power);
		
		styleText32.alignment= TextAnchor.MiddleCenter;
	GUI.EndGroup();	
	
	
	
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*706, 20 + iButtonsOffsetY + aspecty*195, aspectx*150.000f, aspecty*42.0f ));//coin_price
	GUI.Label(new Rect(aspectx*-371.0f, aspecty*-136.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	GUI.skin = MenuFontSkin48;
	GUIStyle styleText48Right = GUI.skin.GetStyle("Label");
	styleText48Right.alignment= TextAnchor.MiddleLeft;
	
		string coin_price = String.Format("{0:0,0}", currentTractorAttribute.iPrice);
		
		// A price of 0 is shown as " --- ". Without this, the "0,0" format would render it as
		// "00".
		if(currentTractorAttribute.iPrice == 0){
				coin_price = " --- ";
			}
		
GUI.Label(new Rect(aspectx*1.000f, aspecty*5.000f, aspectx*150.000f, aspecty*42.000f), coin_price);
	
	styleText48Right.alignment = TextAnchor.MiddleCenter;
	
	GUI.EndGroup();	
	
	
	if(bEnablePrewButton){	
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*57, iButtonsMoveOffsetY + aspecty*248, aspectx*121.0f, aspecty*55.0f ));//button
		if(GUI.Button(new Rect(aspectx*-339.0f, aspecty*-213.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// The click sound still plays while the popup is open, but the car does not change.
			if(!bNotEnoughtCoin)
				PrevCar();
		}
		GUI.EndGroup();	
	}
	
	
	if(bEnableNextButton){
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*684, iButtonsMoveOffsetY + aspecty*248, aspectx*121.0f, aspecty*55.0f ));//button
		if(GUI.Button(new Rect(aspectx*-478.0f, aspecty*-213.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			if(!bNotEnoughtCoin)
				NextCar();
		}
		GUI.EndGroup();	
	}
	
	
	GUIStyle styleText32Right;
	// The Next button, which starts play with this car, appears only for an owned car and only
	// when the screen before the garage on the stack was not the main menu. This reads the entry
	// below the current one, so the garage must never sit at stack index 0.
	if(stateManager[stateIndex-1] != (int)GameMain.GameStates.MAINMENU && gMain.buyedTractor[currentCar] == 1)
	{		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*684, iButtonsMoveOffsetY + aspecty*486, aspectx*121.0f, aspecty*55.0f ));//button
		if(GUI.Button(new Rect(aspectx*-38.0f, aspecty*-344.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){		
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// SelectedCar must be set before InitNewCar, which is passed SelectedCar, and before
			// Restart.
			gMain.SelectedCar = currentCar;
			if(gMain.buyedTractor[currentCar] == 1)
			{
				gMain.ShowIngameMenu(true);
				gMain.InitNewCar(gMain.SelectedCar);
				gMain.Restart();
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
				gMain.GameState = stateManager[stateIndex];
				Player.SetActiveRecursively(true);
			
				// The event name is one-based: currentCar 2 is logged as "Traktor3".
				string traktor = String.Format("Traktor{0}", currentCar + 1);
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				parameters.Add("Traktor", traktor);
				FlurryAndroid.logEvent("garage_practice_started", parameters);
			}else if(!bNotEnoughtCoin){
				gMain.OldState = stateManager[stateIndex];
				stateIndex--;
				gMain.GameState = stateManager[stateIndex];
			}			
		}
		styleText32Right = GUI.skin.GetStyle("Label");
		styleText32Right.normal.textColor= new Color32(255, 255, 0, 255);
		GUI.Label(new Rect(0.0f, aspectx*0.0f, aspectx*121.0f, aspecty*55.0f), "Next");
		GUI.EndGroup();	
	}
	// This block is drawn only for unowned cars and uses the same screen slot as the Next button.
	// A car bought in this frame switches to the Next button on the following pass.
	if(gMain.buyedTractor[currentCar] == 0)
	{		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*684, iButtonsMoveOffsetY + aspecty*486, aspectx*121.0f, aspecty*55.0f ));//button
		if(GUI.Button(new Rect(new Rect(aspectx*-618.0f, aspecty*-213.0f, aspectx*1024.0f, aspecty*1024.0f)), string.Empty, MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			
			string traktor = String.Format("Traktor{0}", currentCar + 1);
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("Traktor", traktor);
			FlurryAndroid.logEvent("garage_buytractor_click", parameters);
				
			// The comparison is inclusive, so coins exactly equal to the price are enough. The
			// purchase is logged only after the coins are spent and the car is marked as owned.
			if(gMain.CoinNum >= currentTractorAttribute.iPrice)
			{
				gMain.SpendTapPoints(currentTractorAttribute.iPrice);
				gMain.buyedTractor[currentCar] = 1;
				
				FlurryAndroid.logEvent("garage_buytractor_purchased", parameters);
			}
			else {
				// Setting this flag opens the popup from the next pass onward and blocks Prev,
				// Next and Back until BUY COINS or LATER clears it.
				bNotEnoughtCoin = true;
			}
						
		}	
		styleText32Right = GUI.skin.GetStyle("Label");
		styleText32Right.normal.textColor= new Color32(255, 255, 0, 255);
		GUI.Label(new Rect(0.0f, aspectx*0.0f, aspectx*121.0f, aspecty*55.0f), "Buy");
		GUI.EndGroup();	
	}	
		
	// Back is always drawn. It resumes the game and pops one state, returning to whichever screen
	// pushed the garage.
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*57, iButtonsMoveOffsetY + aspecty*486, aspectx*121.0f, aspecty*55.0f ));//button
	if(GUI.Button(new Rect(aspectx*-38.0f, aspecty*-344.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
		ButtonSound.PlayOneShot(ButtonSound.clip);
		if(!bNotEnoughtCoin){
			gMain.ResumeGame();
			gMain.OldState = stateManager[stateIndex];
			stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
	}
	styleText32Right = GUI.skin.GetStyle("Label");
	styleText32Right.normal.textColor= new Color32(255, 255, 0, 255);
	GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*121.0f, aspecty*55.0f), "Back");
	GUI.EndGroup();	
	
			
	// The popup is drawn last so that it sits on top of the garage widgets drawn earlier in this
	// pass.
	if(bNotEnoughtCoin){
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*227, iButtonsMoveOffsetY + aspecty*163, aspectx*397.000f, aspecty*207.000f ));//bg
	GUI.Label(new Rect(aspectx*0.0f, aspecty*0.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin2.customStyles[0]);
	GUI.EndGroup();		
	
	GUI.skin = MainMenuFontSkinArial36;
	styleText32Right = GUI.skin.GetStyle("Label");
	
	string labelString = "Not enough coins";
	styleText32Right.normal.textColor= new Color32(255, 255, 255, 255);
	GUI.Label(new Rect(aspectx*290, iButtonsMoveOffsetY + aspecty*169.000f, aspectx*287.000f, aspecty*140.000f), labelString + "\n\n\nOooops! You need more coins to buy these tractor!");
	
	// Goes to the coin shop with a push and clears the flag. Back from the shop therefore returns
	// to the garage with the popup closed.
	if(GUI.Button(new Rect(aspectx*257.000f, iButtonsMoveOffsetY + aspecty*330.000f, aspectx*100.000f, aspecty*30.000f), "BUY COINS", MenuGuiSkin2Ipad3.customStyles[0])){
		ButtonSound.PlayOneShot(ButtonSound.clip);
		gMain.OldState = stateManager[stateIndex];
		stateIndex++;
		stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
		gMain.GameState = stateManager[stateIndex];
		bNotEnoughtCoin = false;
	}	
	
	// Only closes the popup. The state stays unchanged.
	if(GUI.Button(new Rect(aspectx*557.000f, iButtonsMoveOffsetY + aspecty*330.000f, aspectx*100.000f, aspecty*30.000f), "LATER", MenuGuiSkin2Ipad3.customStyles[0])){
		ButtonSound.PlayOneShot(ButtonSound.clip);
		bNotEnoughtCoin = false;
	}
	
	}
	

}

/// <summary>
/// Draws the main menu. Its buttons and coin counter are shown only while no overlay flag is set.
/// Each menu button either pushes a new state or sets a flag that hides this menu.
/// </summary>
public void MainMenu_iPad3(){
	// The offset is 250 and is added without scaling, so at aspecty 1 the Play group's top is at
	// 250 + 205 = 455.
	int offsety = 150 + 100;	
	
	string strNumOfCoins = String.Format("{0:0,0}", gMain.CoinNum);
	
		
	GUI.skin = MainMenuShadow;	
	GUIStyle styleLabel = GUI.skin.GetStyle("Label");
	GUI.Label(new Rect(aspectx*0.0f, aspecty*100.0f, aspectx*1024.0f, aspecty*256.0f), string.Empty);//menu
	
		
	GUI.skin = MainMenuLogo_ipad3;	
	styleLabel = GUI.skin.GetStyle("Label");
	GUI.Label(new Rect(512.0f, aspecty*100.0f, 1024.0f, 512.0f), string.Empty);//menu
	
	
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*275, guiYoffset + aspecty*(75 - guiOffsety), aspectx*315, aspecty*142 ));//buy
	GUI.Label(new Rect(aspectx*-697.0f, aspecty*-438.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	GUI.EndGroup();	
	
	
	// Any of these three flags hides every button and the coin count. The background, logo and buy
	// panel drawn above remain visible.
	if(!bShowNotEnoughtCoinFuel && !bShowCreditList && !bShowNewUpdate){
		
		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*312, 0 + offsety + aspecty*205, aspectx*253.000f, aspecty*69.000f ));//Play		   
		// Play resumes the game before pushing MODESELECT. The Options button below pushes its
		// state without calling ResumeGame.
		if(GUI.Button(new Rect(aspectx*-409.0f, aspecty*-519.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){		
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.ResumeGame();			
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.MODESELECT;
			gMain.GameState = stateManager[stateIndex];
			FlurryAndroid.logEvent("main_play_click");
		}			
		GUI.skin = MainMenuFont60;	
		GUIStyle styleText60=GUI.skin.GetStyle("Label");
		styleText60.normal.textColor= new Color32(255, 255, 0, 255);
		styleText60.alignment= TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*253.000f, aspecty*69.000f), "Play");
		GUI.EndGroup();	
		
		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*312, 0 + offsety + aspecty*269, aspectx*253.000f, aspecty*69.000f ));//Garage
		// The button's own text is hidden beneath the "Garage" label drawn after it. The click
		// pushes the GARAGE state.
		if(GUI.Button(new Rect(aspectx*-407.0f, aspecty*-748.0f, aspectx*1024.0f, aspecty*1024.0f), "Back", MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.ResumeGame();
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
			gMain.GameState = stateManager[stateIndex];
			FlurryAndroid.logEvent("main_garage_click");
		}
		GUI.skin = MainMenuFont60;	
		styleText60=GUI.skin.GetStyle("Label");
		styleText60.normal.textColor= new Color32(255, 255, 0, 255);
		styleText60.alignment= TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*253.000f, aspecty*69.000f), "Garage");
		GUI.EndGroup();	
		
		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*312, 0 + offsety + aspecty*335, aspectx*253.000f, aspecty*69.000f ));//Options
		if(GUI.Button(new Rect(aspectx*-407.0f, aspecty*-748.0f, aspectx*1024.0f, aspecty*1024.0f), "Back", MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.OPTIONS;
			gMain.GameState = stateManager[stateIndex];
			FlurryAndroid.logEvent("main_options_click");
		}
		GUI.skin = MainMenuFont60;	
		styleText60=GUI.skin.GetStyle("Label");
		styleText60.normal.textColor= new Color32(255, 255, 0, 255);
		styleText60.alignment= TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*253.000f, aspecty*69.000f), "Options");
		GUI.EndGroup();	
		
		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*312, 0 + offsety + aspecty*401, aspectx*253.000f, aspecty*69.000f ));//Credits
		// Credits changes no state. It sets bShowCreditList, which hides this menu from the next
		// pass onward, and sets off to 1000.
		if(GUI.Button(new Rect(aspectx*-407.0f, aspecty*-748.0f, aspectx*1024.0f, aspecty*1024.0f), "Back", MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			
			bShowCreditList = true;
			off = 1000.0f;
		}
		GUI.skin = MainMenuFont60;	
		styleText60=GUI.skin.GetStyle("Label");
		styleText60.normal.textColor= new Color32(255, 255, 0, 255);
		styleText60.alignment= TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*253.000f, aspecty*69.000f), "Credits");
		GUI.EndGroup();
		
		
		
		
		// This button is offered only while unlimited fuel is not owned. Clicking it sets
		// bShowNotEnoughtCoinFuel, which also hides the rest of the menu.
		if(!gMain.bUnlimitedFuel)
		{
			GUI.BeginGroup (new Rect (aspectx*118.0f, aspecty*122.0f, aspectx*128.0f, aspecty*114.0f ));//unlimitined fuel
			if(GUI.Button(new Rect(aspectx*-865.0f, aspecty*-76.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
                bShowNotEnoughtCoinFuel = true;
				ButtonSound.PlayOneShot(ButtonSound.clip);
				FlurryAndroid.logEvent("main_unlimitedfuel_click");
			}
			GUI.EndGroup();
		}
				
		// Opens an external page in the system browser and logs the click. The game state is
		// unchanged.
		if(GUI.Button(new Rect(aspectx*118.0f, aspecty*326.0f, aspectx*128.0f, aspecty*128.0f), string.Empty, MenuGuiSkin2.customStyles[4])){//facebook
			ButtonSound.PlayOneShot(ButtonSound.clip);
			Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
			FlurryAndroid.logEvent("main_facebook_click");
		}
		
		GUI.BeginGroup (new Rect (aspectx*118.0f, aspecty*466.0f, aspectx*128.0f, aspecty*128.0f ));//moregames
		if(GUI.Button(new Rect(aspectx*-409.0f, aspecty*-832.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){	
			ButtonSound.PlayOneShot(ButtonSound.clip);
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
			FlurryAndroid.logEvent("more_games_click");
		}
		GUI.EndGroup();	
		
		GUI.BeginGroup (new Rect (aspectx*803.0f, aspecty*122.0f, aspectx*136.0f, aspecty*202.0f ));//coin+	
	{
		if(GUI.Button(new Rect(aspectx*-175.0f, aspecty*-202.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				FlurryAndroid.logEvent("main_buycoin_click");
			}
		
	}
	GUI.EndGroup();	
	
		
	
	// The coin count is re-formatted at the top of the method on every pass, so a change to
	// CoinNum shows up on the next redraw.
	GUI.skin = MainMenuGuiCoinNumIpad3;	
	GUIStyle styleLabel2 = GUI.skin.GetStyle("Label");
	GUI.Label(new Rect(aspectx*786.0f, aspecty*228f, aspectx*154.0f, aspecty*33.0f), strNumOfCoins);//coin
		
	}//end if !bShowNotEnoughtCoinFuel && ! bShowCreditList && !bShowNewUpdate
		
	
		
	
}


/// <summary>
/// Draws the options panel with music and effects volume, HQ terrain, steering mode and an
/// accelerometer sensitivity slider with a live tilt bar. It applies each change to the scene in
/// the same pass.
/// </summary>
public void OptionsMenu_iPad3(){
	// The filter factor is recomputed from the sensitivity slider value on every pass, before the
	// accelerometer is sampled, so slider changes take effect immediately.
	LowPassFilterFactor = AccelerometerUpdateInterval/(1 - (float)(gMain.LowPassKernelWidthInSeconds));
	Vector3 currentAccel = LowPassFilterAccelerometer();
	// The tilt reading is the filtered y axis multiplied by dDeviceOrientetion.
	gMain.AcceleratorValue = gMain.dDeviceOrientetion*currentAccel.y;
	
	int offsety = 130;
	
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*267, offsety + aspecty*96, aspectx*324.000f, aspecty*287.000f ));//options
	GUI.Label(new Rect(aspectx*-683.0f, aspecty*-628.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[0]);
	
	GUI.skin = MenuGuiSkinIpad3;	
	// The sliders run from 0 to 100 and are divided by 100 below to give an audio volume, so 50
	// becomes 0.5.
	gMain.MusicValue = GUI.HorizontalSlider(new Rect(aspectx*18.000f, aspecty*30.000f, aspectx*289.000f, aspecty*46.000f), (float)gMain.MusicValue, 0.0f, 100.0f);
	gMain.SoundFxValue = GUI.HorizontalSlider(new Rect(aspectx*18.000f, aspecty*90.000f, aspectx*289.000f, aspecty*46.000f), (float)gMain.SoundFxValue, 0.0f, 100.0f);
	
	if(gMain.bEnableAccelerator){	
	// The sensitivity slider exists only while accelerometer steering is on. Its range is 0.001 to
	// 1.0.
	gMain.LowPassKernelWidthInSeconds = GUI.HorizontalSlider(new Rect(aspectx*18.000f, aspecty*230.000f, aspectx*289.000f, aspecty*46.000f), (float)gMain.LowPassKernelWidthInSeconds, 0.001f, 1.0f);
	}
	gMain.HqTerrain = GUI.Toggle(new Rect(aspectx*25.0f, aspecty*130.0f, 64.0f, 64.0f), gMain.HqTerrain, string.Empty);
	gMain.bEnableAccelerator = GUI.Toggle(new Rect(aspectx*175.0f, aspecty*130.0f, 64.0f, 64.0f), gMain.bEnableAccelerator, string.Empty);
	
	// Audio objects are looked up by name on every pass. Any that are not found are skipped, so
	// their volume is left unchanged.
	GameObject MainMusic = GameObject.Find("MainMusic");
	GameObject MainMainCamera = GameObject.Find("Main Camera");
	GameObject ConnectSound = GameObject.Find("ConnectSound");
	GameObject buttonSound = GameObject.Find("buttonSound");
	GameObject LevelOverSound = GameObject.Find("LevelOverSound");
	GameObject CoinSound = GameObject.Find("CoinSound");
	
	
	if(MainMusic)
	{
	MainMusic.audio.volume = (float)gMain.MusicValue/100;
	}
	
	if(MainMainCamera)
	{
	// On the camera, the volume is set only if an AudioSource component is present.
	AudioSource asCamera = MainMainCamera.GetComponent<AudioSource>();
	if(asCamera)
	asCamera.volume = (float)gMain.SoundFxValue/100;
	}
	
	if(ConnectSound)
	{
	ConnectSound.audio.volume = (float)gMain.SoundFxValue/100;
	}
	
	if(buttonSound)
	{
	buttonSound.audio.volume = (float)gMain.SoundFxValue/100;
	}
	
	if(LevelOverSound)
	{
	LevelOverSound.audio.volume = (float)gMain.SoundFxValue/100;
	}
	
	if(CoinSound)
	{
	CoinSound.audio.volume = (float)gMain.SoundFxValue/100;
	}
	
	// OldHqTerrain remembers the last applied setting, so the shader is swapped once, on the pass
	// where the toggle changes, rather than on every frame.
	if(OldHqTerrain != gMain.HqTerrain)
	{
		ButtonSound.PlayOneShot(ButtonSound.clip);
		OldHqTerrain = gMain.HqTerrain;
		GameObject Ground = GameObject.Find("terrain2");
		if(gMain.HqTerrain){
			if(Ground){
				Shader DetailShader = Shader.Find("Diffuse Detail");
				// Resources.Load reads from a Resources folder, and the result is cast to Texture.
				Texture mTexture = (Texture)Resources.Load("terrain/detailtexture/tractor_detail2");
				Ground.renderer.material.shader = DetailShader;
				Ground.renderer.material.SetTexture("_Detail", mTexture);
				// A scale of 20 repeats the detail texture twenty times along each UV axis of the
				// terrain.
				Ground.renderer.material.SetTextureScale("_Detail",new Vector2(20.0f, 20.0f));
			}
		}
		else{
			Shader DiffuseShader = Shader.Find("Mobile/Diffuse");
			if(Ground)
				Ground.renderer.material.shader = DiffuseShader;
		}
	}
	
	
	GUI.skin = MenuFontSkin32;	
	GUIStyle styleText32=GUI.skin.GetStyle("Label");
	styleText32.normal.textColor= new Color32(0, 0, 0, 255);
	styleText32.alignment= TextAnchor.MiddleCenter;
	GUI.Label(new Rect(0.0f, aspecty*-2.0f, aspectx*324.000f, aspecty*50.000f), "MUSIC");	
	GUI.Label(new Rect(0.0f, aspecty*50.0f, aspectx*324.000f, aspecty*50.000f), "SOUND FX");
	
	if(gMain.bEnableAccelerator){	
	GUI.Label(new Rect(0.0f, aspecty*180.0f, aspectx*324.000f, aspecty*50.000f), "SENSITIVITY");
	}
	styleText32.normal.textColor= new Color32(0, 0, 0, 255);
	styleText32.alignment= TextAnchor.MiddleLeft;
	GUI.Label(new Rect(aspectx*70, aspecty*126.0f, aspectx*324.000f, aspecty*50.000f), "HQ TERRAIN");	
	GUI.Label(new Rect(aspectx*220, aspecty*126.0f, aspectx*324.000f, aspecty*50.000f), "STEERING");
	
	
	
	// The tilt bar grows out from x 154 by 134 units for each unit of tilt. The inner label is
	// shifted so that the 268-wide bar image always starts at x 20 and the group only reveals part
	// of it. For a tilt of -0.5, the group starts at 154 - 67 = 87 and is 67 wide, and the label
	// sits at -134 + 67 = -67 inside it, which is again 20 in panel space.
	if(gMain.bEnableAccelerator){
		if(gMain.AcceleratorValue <= 0)
		{
		GUI.BeginGroup (new Rect (aspectx*(154+gMain.AcceleratorValue*134), aspecty*215, aspectx*Mathf.Abs(gMain.AcceleratorValue)*134, aspecty*8.000f ));//bar_empty
		GUI.Label(new Rect(aspectx*(-134-gMain.AcceleratorValue*134), aspecty*0.0f, aspectx*268.000f, aspecty*8.000f), string.Empty, MenuGuiSkin.customStyles[2]);
		GUI.EndGroup();	
		}
		else
		{
		GUI.BeginGroup (new Rect (aspectx*154, aspecty*215, aspectx*(gMain.AcceleratorValue*134), aspecty*8.000f ));//bar_empty
		GUI.Label( new Rect(aspectx*-134, aspecty*0.0f, aspectx*268.000f, aspecty*8.000f), string.Empty, MenuGuiSkin.customStyles[2]);
		GUI.EndGroup();	
		}
	}	
	
	GUI.EndGroup();		
	
	
	GUI.skin = MainMenuFontSkinArial36;
	// Back pops one state, returning to the screen that pushed the options.
	GUI.BeginGroup (new Rect (guioffsetx + aspectx*57, offsety + aspecty*406, aspectx*121.000f, aspecty*55.000f ));		
	if(GUI.Button(new Rect(aspectx*-38.0f, aspecty*-344.0f, aspectx*1024.0f, aspecty*1024.0f), string.Empty, MenuGuiSkin.customStyles[1])){	
		ButtonSound.PlayOneShot(ButtonSound.clip);
		gMain.OldState = stateManager[stateIndex];
		stateIndex--;
		gMain.GameState = stateManager[stateIndex];
	}
	styleText32=GUI.skin.GetStyle("Label");
	styleText32.normal.textColor= new Color32(255, 255, 0, 255);
	GUI.Label(new Rect(0.0f, aspecty*0.0f, aspectx*121.000f, aspecty*55.000f), "Back");
	GUI.EndGroup();
}



}
