/*
 * Draws two immediate-mode Unity GUI screens for the partial GuiMain class: a tractor garage and a
 * main menu, both redrawn from scratch on every GUI pass. Each screen picks its layout by
 * DeviceID, where 5 scales some x positions by aspectx_iphone5 instead of aspectx. Most art is cut
 * from a 1024-unit atlas by clipping an oversized label or button inside a small group. Navigation
 * treats the shared stateManager array as a stack: a push saves the top entry in gMain.OldState,
 * increments stateIndex and writes the new state, a pop decrements stateIndex, and both copy the
 * top entry into gMain.GameState. The garage reads currentCar, currentTractorAttribute and
 * gMain.buyedTractor, and the bNotEnoughtCoin flag opens a popup that blocks its Prev, Next and
 * Back buttons until it is dismissed.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour {

/// <summary>
/// Reads currentCar to gate Prev and Next, currentTractorAttribute for the type, stats and price,
/// and gMain.buyedTractor[currentCar] to choose between a Buy button and a select button in the
/// same rect. A click only changes fields or state; the screen reflects the change on the next GUI
/// pass.
/// </summary>
public void GarageMenu_iphone()
{
// Fixed shift added unscaled to the description panel and the lower buttons, unlike the scaled
// guiYoffset used by the upper panels; MainMenu_iphone uses 35.
int MyOffset=50;

// currentCar is treated as running from 0 to 6 here: Next is hidden on 6 and Prev on 0, so
// NextCar/PrevCar are never offered past those ends.
if(currentCar==6)
{
	bEnableNextButton=false;
}
else
{
	bEnableNextButton=true;
}

if(currentCar==0)
{
	bEnablePrewButton=false;
}
else
{
	bEnablePrewButton=true;
}

// Custom format "0,0" groups thousands and pads to at least two digits: 1234567 gives "1,234,567"
// and 5 gives "05", using the current culture's group separator.
string gMainCoinNum=string.Format("{0:0,0}", gMain.CoinNum);

GUIStyle MyLogoStyle;
   	
// DeviceID 5 positions the shadow, logo, coin button and coin text by aspectx_iphone5 and draws no
// fuel button; other devices use aspectx throughout.
if(DeviceID==5)
{

GUI.skin=MainMenuShadow;
GUIStyle MyShadowStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*0,aspecty*46,aspectx_iphone5*1024,aspecty*256),"");


//Draw Logo
GUI.skin=MainMenuLogo;
MyLogoStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*256,aspecty*46,aspectx_iphone5*512,aspecty*256),"");

GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*((75)-guiOffsety),aspectx*315,aspecty*142));
// The group is a 315 by 142 window and the 1024-unit label is shifted by -697,-438 inside it, so
// only the atlas region from 697 to 1012 across and 438 to 580 down shows; every panel and button
// below is cut the same way.
GUI.Label(new Rect(aspectx*-697,aspecty*-438,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);
GUI.EndGroup();

GUI.BeginGroup(new Rect(aspectx_iphone5*803,aspecty*68,aspectx*136,aspecty*202));


if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	// Push onto the state stack: the current top is kept in OldState, BUYSTATE is written one slot
	// higher and made live, so popping the shop later returns to the garage.
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
	gMain.GameState=stateManager[stateIndex]; 
}

GUI.EndGroup();

GUI.skin=MainMenuGuiCoinNum;
GUIStyle MyFontStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*((786)),(aspecty*181),aspectx*154,aspecty*33),gMainCoinNum);

}
else
{
	
GUI.skin=MainMenuShadow;
GUIStyle MyShadowStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*0,aspecty*46,aspectx*1024,aspecty*256),"");


//Draw Logo
GUI.skin=MainMenuLogo;
MyLogoStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*256,aspecty*46,aspectx*512,aspecty*256),"");

GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*((75)-guiOffsety),aspectx*315,aspecty*142));
GUI.Label(new Rect(aspectx*-697,aspecty*-438,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);
GUI.EndGroup();

// Shown only without unlimited fuel; here it opens the coin shop directly, while the main menu's
// fuel button raises bShowNotEnoughtCoinFuel instead.
if(!gMain.bUnlimitedFuel)
{
GUI.BeginGroup(new Rect(aspectx*118,aspecty*68,aspectx*128,aspecty*114));
	
if(GUI.Button(new Rect(aspectx*-865,aspecty*-76,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
	gMain.GameState=stateManager[stateIndex]; 
}
	
GUI.EndGroup();
}

GUI.BeginGroup(new Rect(aspectx*803,aspecty*68,aspectx*136,aspecty*202));
if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
	gMain.GameState=stateManager[stateIndex]; 
}
GUI.EndGroup();

// Non-5 devices draw the coin total with their own skin, MainMenuGuiCoinNumIphone, at aspectx
// positions.
GUI.skin=MainMenuGuiCoinNumIphone;
GUIStyle MyFontStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*((786)),(aspecty*181),aspectx*154,aspecty*33),gMainCoinNum);

}
//Draw Next/Prew Panel
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((0)),guiYoffset+(aspecty*(195)),aspectx*186,aspecty*42));
GUI.Label(new Rect(aspectx*-554,aspecty*-136,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);

GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
// GetStyle returns the skin's shared GUIStyle, so color and alignment set here carry over to every
// later MainMenuFont10 label, in this pass and later ones, until set again; that is why each panel
// sets them before drawing.
MyLogoStyle.normal.textColor=new Color32(255, 255, 255, 255);
MyLogoStyle.alignment=TextAnchor.MiddleRight;
// Drawn after the atlas cutout inside the same group, so the text lies on top of it.
GUI.Label(new Rect(aspectx*((0)),(aspecty*5),aspectx*186,aspecty*42),currentTractorAttribute.sType);
GUI.EndGroup();


//Draw Descrption Panel
GUI.BeginGroup(new Rect(guioffsetx+aspectx*(184),(MyOffset+aspecty*422),aspectx*517,aspecty*43));
GUI.Label(new Rect(aspectx*-374,aspecty*-12,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);

GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.normal.textColor=new Color32(255, 255, 255, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;

string Traktor1_info=string.Format("Speed: {0}km/h",currentTractorAttribute.iMaxSpeed);

GUI.Label(new Rect(aspectx*((2)),(aspecty*0),aspectx*186,aspecty*43),Traktor1_info);

MyLogoStyle=GUI.skin.GetStyle("Label");
// Only the fuel value is yellow; the color goes back to white before the power label so the change
// does not spread further.
MyLogoStyle.normal.textColor=new Color32(238, 251, 66, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;

string Traktor1_info2=string.Format("Fuel in tank: {0}",currentTractorAttribute.iMaxFuel);
GUI.Label(new Rect(aspectx*((170)),(aspecty*0),aspectx*186,aspecty*43),Traktor1_info2);

MyLogoStyle.normal.textColor=new Color32(255, 255, 255, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;

string Traktor1_info3=string.Format("Power: {0} hp",currentTractorAttribute.iMaxPower);
GUI.Label(new Rect(aspectx*((330)),(aspecty*0),aspectx*186,aspecty*43),Traktor1_info3);

MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.EndGroup();



//Draw Price Panel
GUI.BeginGroup(new Rect(guioffsetx+aspectx*(706),guiYoffset+aspecty*((195)),aspectx*150,aspecty*42));
GUI.Label(new Rect(aspectx*-371,aspecty*-136,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);

GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.alignment=TextAnchor.MiddleLeft;

// Same two-digit minimum as the coin total, so a price of 0 shows as "00".
string Tractor1Price2=string.Format("{0:0,0}",currentTractorAttribute.iPrice);

GUI.Label(new Rect(aspectx*((1)),(aspecty*5),aspectx*150,aspecty*42),Tractor1Price2);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.EndGroup();
		

//Draw Prev Button
if(bEnablePrewButton)
{
GUI.BeginGroup(new Rect(guioffsetx+aspectx*57,(MyOffset+aspecty*248),aspectx*121,aspecty*55));
// While the not-enough-coins popup is up the button still draws and plays its sound, but the click
// does not change the tractor.
if(GUI.Button(new Rect(aspectx*-339,aspecty*-213,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
		
	if(!bNotEnoughtCoin)
	PrevCar();
}
GUI.EndGroup();
}

//Draw Next Button
if(bEnableNextButton)
{
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((684)),(MyOffset+aspecty*248),aspectx*121,aspecty*55));
if(GUI.Button(new Rect(aspectx*-478,aspecty*-213,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
		
	if(!bNotEnoughtCoin)
	NextCar();
}
GUI.EndGroup();
}

//Draw NEXT/BUY TRACTOR Button
if(stateManager[stateIndex-1]!=(int)GameMain.GameStates.MAINMENU && gMain.buyedTractor[currentCar]==1) //not coming from my garage menu
{
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((684)),(MyOffset+aspecty*((416))),aspectx*121,aspecty*55));
if(GUI.Button(new Rect(aspectx*-38,aspecty*-344,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	 
	// SelectedCar is set first because InitNewCar is then called with it.
	gMain.SelectedCar=currentCar;
	
	// SELECT MY CAR
	if(gMain.buyedTractor[currentCar]==1)
	{
		// Order: show the in-game menu, build the chosen tractor, restart, then push TURNDATA and
		// activate the Player object, so play begins with the new tractor.
		gMain.ShowIngameMenu(true);
		
		gMain.InitNewCar(gMain.SelectedCar);
		
		gMain.Restart();
	
		gMain.OldState=stateManager[stateIndex];
		stateIndex++;
		stateManager[stateIndex]=(int)GameMain.GameStates.TURNDATA; //Game
		gMain.GameState=stateManager[stateIndex];
		Player.SetActiveRecursively(true);

		// The logged name is one-based: currentCar 2 logs "Traktor3".
		string current_car_select = string.Format("Traktor{0}", currentCar+1);
		Dictionary<string, string> current_car = new Dictionary<string, string>();
		current_car.Add("Traktor", current_car_select);
		FlurryAndroid.logEvent ("garage_practice_started", current_car, false);

	}
	else if(!bNotEnoughtCoin)
	{
		gMain.OldState=stateManager[stateIndex];
		stateIndex--; //Garage
		gMain.GameState=stateManager[stateIndex];
	}
	
}
// Drawn inside the group after the button so the yellow caption overlays the cutout; the color
// stays on the current skin's shared Label style.
GUIStyle MyBuyStyle=GUI.skin.GetStyle("Label");
MyBuyStyle.normal.textColor=new Color32(255, 255, 0, 255);
GUI.Label(new Rect(0,aspectx*0,aspectx*121,aspecty*55),"Next");
GUI.EndGroup();
}

//Draw BUY TRACTOR Button
if(gMain.buyedTractor[currentCar]==0)
{
	
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((684)),(MyOffset+aspecty*((416))),aspectx*121,aspecty*55));
// Shares the select button's rect; this one needs buyedTractor 0 and that one needs 1, so for
// those values at most one is drawn.
if(GUI.Button(new Rect(aspectx*-618,aspecty*-213,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);

	string current_car_select = string.Format("Traktor{0}", currentCar+1);
	Dictionary<string, string> current_car = new Dictionary<string, string>();
	current_car.Add("Traktor", current_car_select);
	// Logged before the price check, so every attempt is counted whether or not it succeeds.
	FlurryAndroid.logEvent ("garage_buytractor_click", current_car, false);
	
	// A purchase is allowed at exactly the price, so 500 coins buy a 500-coin tractor. Once
	// buyedTractor is 1 the Buy button is gone from the next pass on.
	if(gMain.CoinNum>=currentTractorAttribute.iPrice)
	{
		gMain.SpendTapPoints(currentTractorAttribute.iPrice);
		gMain.buyedTractor[currentCar]=1;
		FlurryAndroid.logEvent ("garage_buytractor_purchased", current_car, false);
	}
	else
	{
		// Only sets the flag; the popup at the end of this method reacts to it.
		bNotEnoughtCoin=true;
	}
}
GUIStyle MyBuyStyle=GUI.skin.GetStyle("Label");
MyBuyStyle.normal.textColor=new Color32(255, 255, 0, 255);
GUI.Label(new Rect(0,aspectx*0,aspectx*121,aspecty*55),"Buy");
GUI.EndGroup();
}

//Draw BACK Button
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((57)),(MyOffset+aspecty*((416))),aspectx*121,aspecty*55));
// Calls ResumeGame, then pops one entry, returning to whichever state pushed the garage; nothing
// happens while the popup is up.
if(GUI.Button(new Rect(aspectx*-38,aspecty*-344,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	if(!bNotEnoughtCoin)
	{
		gMain.ResumeGame();
			
		gMain.OldState=stateManager[stateIndex];
		stateIndex--; //Garage
		gMain.GameState=stateManager[stateIndex];
	}
}
GUIStyle MyBackStyle=GUI.skin.GetStyle("Label");
MyBackStyle.normal.textColor=new Color32(255, 255, 0, 255);
GUI.Label(new Rect(0,aspecty*0,aspectx*121,aspecty*55),"Back");
GUI.EndGroup();

// Drawn last so the popup lies over the whole garage; its text and buttons use absolute rects
// rather than groups.
if(bNotEnoughtCoin)
{
	GUI.BeginGroup(new Rect(guioffsetx+aspectx*(227),(MyOffset+aspecty*163),aspectx*397,aspecty*207));
	GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024),"",MenuGuiSkin2.customStyles[0]);
	GUI.EndGroup();
	
	GUI.skin=MainMenuFont10;
	GUIStyle MyStyleFont=GUI.skin.GetStyle("Label");
	
	string NotEnoughtCoin="Not enough coins";
	
	MyStyleFont.normal.textColor=new Color32(255, 255, 255, 255);
	GUI.Label(new Rect(guioffsetx+aspectx*((290)),(MyOffset+aspecty*(169)),aspectx*287,aspecty*140),NotEnoughtCoin+"\n\n\n"+"Oooops! You need more coins to buy these tractor!");

	
	// Pushes the shop on top of the garage and clears the flag, so popping the shop returns to the
	// garage without the popup.
	if (GUI.Button(new Rect(guioffsetx+aspectx*257,(MyOffset+aspecty*(330)),aspectx*100,aspecty*30),"BUY COINS",MenuGuiSkin2.customStyles[2]))
	{
		ButtonSound.PlayOneShot(ButtonSound.clip);
	
		gMain.OldState=stateManager[stateIndex];
		stateIndex++;
		stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
		gMain.GameState=stateManager[stateIndex]; 
		bNotEnoughtCoin=false;
	}

	if (GUI.Button(new Rect(guioffsetx+aspectx*((520)),(MyOffset+aspecty*((330))),aspectx*100,aspecty*30),"LATER",MenuGuiSkin2.customStyles[2]))
	{
		ButtonSound.PlayOneShot(ButtonSound.clip);
	
		// Only clears the flag, which lets Prev, Next and Back act again.
		bNotEnoughtCoin=false;
	}
}



}

/// <summary>
/// Draws the logo, then the four menu buttons unless an overlay flag is set, then the fuel, social,
/// more-games and coin-shop buttons with the coin total. Every button here also logs an analytics
/// event, and Play, Garage, Options and the coin shop navigate by pushing on the state stack.
/// </summary>
public void MainMenu_iphone()
{
int MyOffset=35;
string gMainCoinNum=string.Format("{0:0,0}", gMain.CoinNum);

GUIStyle MyLogoStyle;

if(DeviceID==5)
{
	
GUI.skin=MainMenuShadow;
GUIStyle MyShadowStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*0,aspecty*46,aspectx_iphone5*1024,aspecty*256),"");


//Draw Logo
GUI.skin=MainMenuLogo;
MyLogoStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*256,aspecty*46,aspectx_iphone5*512,aspecty*256),"");

GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*((75)-guiOffsety),aspectx*315,aspecty*142));
GUI.Label(new Rect(aspectx*-697,aspecty*-438,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);
GUI.EndGroup();

}
else
{

GUI.skin=MainMenuShadow;
GUIStyle MyShadowStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*0,aspecty*46,aspectx*1024,aspecty*256),"");


//Draw Logo
GUI.skin=MainMenuLogo;
MyLogoStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*256,aspecty*46,aspectx*512,aspecty*256),"");

GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,guiYoffset+aspecty*((75)-guiOffsety),aspectx*315,aspecty*142));
GUI.Label(new Rect(aspectx*-697,aspecty*-438,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[0]);
GUI.EndGroup();
}

//Play
if(!bShowNotEnoughtCoinFuel && !bShowCreditList && !bShowNewUpdate)
{

GUI.BeginGroup(new Rect(guioffsetx+aspectx*((312)),MyOffset+(aspecty*190),aspectx*253,aspecty*69));
if(GUI.Button(new Rect(aspectx*-409,aspecty*-519,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	// Play and Garage call ResumeGame before pushing; Options does not.
	gMain.ResumeGame();
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.MODESELECT; //Game
	gMain.GameState=stateManager[stateIndex];
	FlurryAndroid.logEvent ("main_play_click", false);
}
GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.normal.textColor=new Color32(255, 255, 0, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.Label(new Rect(0,aspecty*0,aspectx*253,aspecty*69),"Play");
GUI.EndGroup();


//Garage
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((312)),MyOffset+(aspecty*261),aspectx*253,aspecty*69));
if(GUI.Button(new Rect(aspectx*-407,aspecty*-748,aspectx*1024,aspecty*1024),"Back",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
		
	gMain.ResumeGame();
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	// The garage reads the entry below this one when deciding whether to offer its select button.
	stateManager[stateIndex]=(int)GameMain.GameStates.GARAGE; //Garage
	gMain.GameState=stateManager[stateIndex];
	FlurryAndroid.logEvent ("main_garage_click", false);
}
GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.normal.textColor=new Color32(255, 255, 0, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.Label(new Rect(0,aspecty*0,aspectx*253,aspecty*69),"Garage");
GUI.EndGroup();


//Options
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((312)),MyOffset+(aspecty*332),aspectx*253,aspecty*69));
if (GUI.Button(new Rect(aspectx*-407,aspecty*-748,aspectx*1024,aspecty*1024),"Back",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.OPTIONS; //Option
	gMain.GameState=stateManager[stateIndex];
	FlurryAndroid.logEvent ("main_options_click", false);
}
GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.normal.textColor=new Color32(255, 255, 0, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.Label(new Rect(0,aspecty*0,aspectx*253,aspecty*69),"Options");
GUI.EndGroup();


//Credits
GUI.BeginGroup(new Rect(guioffsetx+aspectx*((312)),MyOffset+(aspecty*403),aspectx*253,aspecty*69));
if (GUI.Button(new Rect(aspectx*-407,aspecty*-748,aspectx*1024,aspecty*1024),"Back",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	// Credits changes no state: it raises bShowCreditList, which also hides these buttons, and
	// sets off to 800.
	bShowCreditList=true;
	off=800;
}
GUI.skin=MainMenuFont10;
MyLogoStyle=GUI.skin.GetStyle("Label");
MyLogoStyle.normal.textColor=new Color32(255, 255, 0, 255);
MyLogoStyle.alignment=TextAnchor.MiddleCenter;
GUI.Label(new Rect(0,aspecty*0,aspectx*253,aspecty*69),"Credits");
GUI.EndGroup();

}
//More Games and Facebook

if(DeviceID==5)
{
	
//Draw Fuel Panel Button
if(!gMain.bUnlimitedFuel)
{
// Shown only without unlimited fuel; it opens the fuel offer overlay rather than the coin shop.
GUI.BeginGroup(new Rect(aspectx_iphone5*118,aspecty*68,aspectx*128,aspecty*114));

if(GUI.Button(new Rect(aspectx*-865,aspecty*-76,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{

	ButtonSound.PlayOneShot(ButtonSound.clip);

	bShowNotEnoughtCoinFuel=true;
	FlurryAndroid.logEvent ("main_unlimitedfuel_click", false);
}

GUI.EndGroup();
}

// Placed directly, without a group, with its own MenuGuiSkin2 style; it opens an external social
// page through Application.OpenURL.
if(GUI.Button(new Rect(aspectx_iphone5*((450)),(aspecty*528),aspectx*128,aspecty*128),"",MenuGuiSkin2.customStyles[4]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	Application.OpenURL("https://www.facebook.com/QuaderioProductions");
	FlurryAndroid.logEvent ("main_facebook_click", false);
}

GUI.BeginGroup(new Rect(aspectx_iphone5*((352)),(aspecty*540),aspectx*104,aspecty*104));
// Opens the developer's store listing through Application.OpenURL.
if(GUI.Button(new Rect(aspectx*-409,aspecty*-832,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	Application.OpenURL("https://play.google.com/store/apps/developer?id=Quaderio+Productions");
	FlurryAndroid.logEvent ("more_games_click", false);
}
GUI.EndGroup();

GUI.BeginGroup(new Rect(aspectx_iphone5*803,aspecty*68,aspectx*136,aspecty*202));
if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	// Same push as the garage's coin button, so popping the shop returns to the main menu.
	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
	gMain.GameState=stateManager[stateIndex]; 
	FlurryAndroid.logEvent ("main_buycoin_click", false);
}
GUI.EndGroup();

GUI.skin=MainMenuGuiCoinNum;
GUIStyle MyFontStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx_iphone5*((786)),(aspecty*181),aspectx*154,aspecty*33),gMainCoinNum);

}
else
{
//Iphone
if(!gMain.bUnlimitedFuel)
{
// Other devices repeat the DeviceID 5 buttons with aspectx in place of aspectx_iphone5 and draw
// the coins with MainMenuGuiCoinNumIphone.
GUI.BeginGroup(new Rect(aspectx*118,aspecty*68,aspectx*128,aspecty*114));
if(GUI.Button(new Rect(aspectx*-865,aspecty*-76,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{

	ButtonSound.PlayOneShot(ButtonSound.clip);

	bShowNotEnoughtCoinFuel=true;
	FlurryAndroid.logEvent ("main_unlimitedfuel_click", false);
}
GUI.EndGroup();
}

if(GUI.Button(new Rect(aspectx*((450)),(aspecty*528),aspectx*128,aspecty*128),"",MenuGuiSkin2.customStyles[4]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);
	
	Application.OpenURL("https://www.facebook.com/QuaderioProductions");
	FlurryAndroid.logEvent ("main_facebook_click", false);
}

GUI.BeginGroup(new Rect(aspectx*((352)),(aspecty*540),aspectx*104,aspecty*104));
if(GUI.Button(new Rect(aspectx*-409,aspecty*-832,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);

	Application.OpenURL("https://play.google.com/store/apps/developer?id=Quaderio+Productions");
	FlurryAndroid.logEvent ("more_games_click", false);
}
GUI.EndGroup();

GUI.BeginGroup(new Rect(aspectx*803,aspecty*68,aspectx*136,aspecty*202));
if(GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024,aspecty*1024),"",MenuGuiSkin.customStyles[1]))
{
	ButtonSound.PlayOneShot(ButtonSound.clip);

	gMain.OldState=stateManager[stateIndex];
	stateIndex++;
	stateManager[stateIndex]=(int)GameMain.GameStates.BUYSTATE; //BUY COINS
	gMain.GameState=stateManager[stateIndex]; 
	FlurryAndroid.logEvent ("main_buycoin_click", false);
}
GUI.EndGroup();

GUI.skin=MainMenuGuiCoinNumIphone;
GUIStyle MyFontStyle=GUI.skin.GetStyle("Label");
GUI.Label(new Rect(aspectx*((786)),(aspecty*181),aspectx*154,aspecty*33),gMainCoinNum);

}
}
}
