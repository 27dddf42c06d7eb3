/*
 * Draws the Unity immediate-mode popups for buying fuel, stepping through the tutorial and
 * browsing or buying tractors in the garage, and flashes the fuel button's alpha. Panels that need
 * a decision keep their state in fields between GUI passes: bShowedGetFuelButNotBuyedCoin and
 * bShowFuelNotEnoughtCoin choose the fuel panel, and bNotEnoughtCoin opens the garage's modal
 * warning. Screen changes go through stateManager, used as a stack with stateIndex as its top.
 * Pushing records the current entry in gMain.OldState, increments stateIndex and writes the new
 * state. Popping records OldState and decrements stateIndex. Either way gMain.GameState is set to
 * the new top.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Draws exactly one of three fuel panels on each call. If the player has already turned down
	/// buying coins and still cannot pay, it shows "Sorry". Otherwise, if no shortage has been
	/// flagged, it offers fuel. When a shortage is flagged, it shows "Not enough coins".
	/// </summary>
	public void ShowFuelOpsWindow()
	{
		if(bShowAssignment)
			return;
		// The price is always a full tank, whatever fuel is left. For example, iMaxFuel 50 costs
		// 500 coins.
		int FuelCost = gMain.Traktors[gMain.SelectedCar].iMaxFuel*10;
		
		// Both flags are read again on every call, so a purchase made on the buy screen takes
		// effect at once. With enough coins the offer panel shows again; otherwise this dead-end
		// panel stays.
		if(bShowedGetFuelButNotBuyedCoin == true && gMain.CoinNum < FuelCost)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,	aspecty*163,	aspectx*397,	aspecty*207));
			// This oversized label only paints the custom background style. The enclosing group
			// clips it to the 397x207 panel.
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin2.customStyles[0]);
			
			GUI.skin = MainMenuFont26;
			GUIStyle s = GUI.skin.GetStyle("Label");
			// GetStyle returns the skin's shared style object, not a copy. The colour and
			// alignment are set again before each label because earlier changes carry over to
			// every later label that uses this skin.
			s.normal.textColor = new Color32(238, 251, 66,255);
			s.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0,aspecty*7,aspectx*397,aspecty*60), "Sorry!");
			
			GUI.skin = MainMenuFont16;
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255, 255, 255,255);
			s.alignment = TextAnchor.MiddleCenter;
			s.normal.textColor = new Color32(255, 255, 255,255);
			GUI.Label(new Rect(aspectx*15,aspecty*60,aspectx*377,aspecty*80), "Sorry, but you are unable to continue the mission without fuel!");
			GUI.EndGroup();
				
			if (GUI.Button(new Rect(guioffsetx+aspectx*257,aspecty*330,aspectx*100,aspecty*30), "BUY COINS", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Pushes BUYSTATE onto the state stack. stateManager needs a free slot above
				// stateIndex.
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				// bShowedGetFuelButNotBuyedCoin stays true here. If coins are still short after
				// the buy screen, this Sorry panel appears again.
				bShowFuelNotEnoughtCoin = false;
			}
			if (GUI.Button(new Rect(guioffsetx+aspectx*520,aspecty*330,aspectx*100,aspecty*30), "MAIN MENU", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowFuelOopsMessage = false;
				// Resets the state stack to a single MAINMENU entry instead of popping, which
				// drops any screens that were pushed before.
				stateIndex = 0;
				stateManager[stateIndex] = (int)GameMain.GameStates.MAINMENU;
				gMain.bGoMainMenu = true;
				gMain.ResumeGame();
			}
		
		}
		else if(bShowFuelNotEnoughtCoin == false)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,	aspecty*163,	aspectx*397,	aspecty*207));
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin2.customStyles[0]);
			
			GUI.skin = MainMenuFont26;
			GUIStyle s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(238, 251, 66,255);
			s.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0,aspecty*7,aspectx*397,aspecty*60), "Get Fuel");
			
			GUI.skin = MainMenuFont16;
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255, 255, 255,255);
			s.alignment = TextAnchor.MiddleCenter;
			
			// The "0,0" format groups thousands in the current culture. For example, 1500 becomes
			// "1,500".
			string costText = string.Format("{0:0,0}", FuelCost);
			string message = " Would you like to fulfill your tank for " + costText + " coins?";
			GUI.Label(new Rect(aspectx*15,aspecty*70,aspectx*377,aspecty*80), message);
			GUI.EndGroup();
				
			
			GUI.skin = MainMenuFont26;
			if (GUI.Button(new Rect(guioffsetx+aspectx*345,aspecty*330,aspectx*200,aspecty*30), "GET FUEL", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Coins are checked at click time. A shortage only sets the flag, so the "Not
				// enough coins" panel replaces this one on the next GUI pass.
				if(gMain.CoinNum < FuelCost )
				{
					bShowFuelNotEnoughtCoin = true;
				}
				else
				{
			    	// The level in the event name is 1-based. CurrentHaulageLevel 0 logs
			    	// "fuel_purchased_level1".
			    	string eventName = string.Format("fuel_purchased_level{0}", (gMain.CurrentHaulageLevel+1));
			    	FlurryAndroid.logEvent(eventName, false);
					// Spends the coins, refills the tank and clears both flags. This resets the
					// panel selection for the next time the tank runs dry.
					gMain.SpendTapPoints(FuelCost);
					gMain.Traktors[gMain.SelectedCar].resetFuelParams();
					bShowFuelOopsMessage = false;
					bShowedGetFuelButNotBuyedCoin = false;
					gMain.ShowIngameMenu(true);
				}
			}
		}
		else
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,	aspecty*163,	aspectx*397,	aspecty*207));
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin2.customStyles[0]);
			
			GUI.skin = MainMenuFont26;
			GUIStyle s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(238, 251, 66,255);
			s.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(aspectx*0,aspecty*7,aspectx*397,aspecty*60), "Not enough coins!");
			
			s.normal.textColor = new Color32(255, 255, 255,255);
		
			GUI.skin = MainMenuFont16;
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255, 255, 255,255);
			s.alignment = TextAnchor.MiddleCenter;
			// The leading newlines push the text below the title, because this label's rect starts
			// near the top of the group.
			GUI.Label(new Rect(aspectx*15,aspecty*20,aspectx*377,aspecty*100), "\n\n\nOooops! You need more coins to continue the mission!");
			GUI.EndGroup();
				
			if (GUI.Button(new Rect(guioffsetx+aspectx*300,aspecty*330,aspectx*100,aspecty*30), "BUY COINS", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				bShowFuelNotEnoughtCoin = false;
				// Setting this flag means that after returning from the buy screen with too few
				// coins, the Sorry panel shows instead of the offer.
				bShowedGetFuelButNotBuyedCoin = true;
			}
			if (GUI.Button(new Rect(guioffsetx+aspectx*520,aspecty*330,aspectx*100,aspecty*30), "LATER", MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bShowFuelNotEnoughtCoin = false;
				// LATER also sets the flag. If coins are still short, the next pass shows the
				// Sorry panel with only Buy Coins and Main Menu.
				bShowedGetFuelButNotBuyedCoin = true;
			}

		}

	}

	/// <summary>
	/// page 0 keeps the "first time?" question and gets NO/YES buttons. Pages 1 to 5 replace the
	/// message text. Any other page number shows the question text with an OK button, because only
	/// page 0 gets NO/YES.
	/// </summary>
	public void ShowTutorialWindow(int page)
	{
		string message = "Are you playing \"Farm Driver\" for the first time?";
		
		if(page == 1)
		{
			message = "Welcome to the Farm, driver ! Your task is to deliver different cargos in time "
			+ "to important stages like the piggery, the cowshed, the sawmill and the dairy. This is the Central of the farm, you'll bring some cargos \"to\" and \"from\" here.\n\n"
			+ "First, drive your tractor to the water cargo in the front of you.";
		}
		if(page == 2)
		{
			message = "Now connect the cargo. Bring closer your tractor to the water tank's connection point.";
		}
		if(page == 3)
		{
			message = "Now take the cargo to the target. This time this is the cowshed. "
				      + "There are several signs in the center to find the targets easily. "
				      + "See the ground's paints and the signs right after them.\n\nFind the green square on the ground when arrived to your target stage, and take the cargo to there.";
		}
		if(page == 4)
		{
			message = "Now press the disconnect button on the left to disconnect the cargo. It's easy :)"
				      + "\n\nTo check your next target press the \"?\" on the top left of the screen and see the \"Actual cargo\". It's tell your next job all the time.";
		}
		
		if(page == 5)
		{
			message = "Do not lost elements from the cargo!\nYour final coin reward ";
			message += " will smaller if you lost some of them. For the highest reward deliver all the cargos without losses."
			+ " If all the elements are lost, you must to restart the level.";
			message += "\n\n You can restart the level manually also pressing the \"2 round arrows\" icon at the right of your screen.";
		}
		
		
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*240,	aspecty*163,	aspectx*397,	aspecty*207));
		GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin2.customStyles[0]);
		
		GUI.skin = MainMenuFont26;
		GUIStyle s = GUI.skin.GetStyle("Label");
		s.normal.textColor = new Color32(87, 240, 85,255);
		s.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5,aspecty*2,aspectx*397,aspecty*40), "TUTORIAL");
		
		GUI.skin = MainMenuFont12;
		s = GUI.skin.GetStyle("Label");
		s.normal.textColor = new Color32(255, 255, 255,255);
		s.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx*5,aspecty*10,aspectx*380,aspecty*200), message);
		GUI.EndGroup();
		GUI.skin = MainMenuFont26;
		// YES sets tutorialPage to 1 and oldTutorialPage to 0, so the two values differ. NO hides
		// the help screen without starting the pages.
		if (page == 0)
		{
			if (GUI.Button(new Rect(guioffsetx+aspectx*380,aspecty*330,aspectx*50,aspecty*30), "NO", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.bShowHelpScreen = false;
				gMain.ShowIngameMenu(true);
			}
			if (GUI.Button(new Rect(guioffsetx+aspectx*450,aspecty*330,aspectx*50,aspecty*30), "YES", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.tutorialPage = 1;
				gMain.oldTutorialPage = 0;
				gMain.ShowIngameMenu(true);
			}
		}
		else
		{
			if (GUI.Button(new Rect(guioffsetx+aspectx*420,aspecty*340,aspectx*50,aspecty*30), "OK", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
			
				// OK copies the current page into oldTutorialPage. tutorialPage itself is not
				// advanced here.
				gMain.oldTutorialPage = gMain.tutorialPage;
				gMain.ShowIngameMenu(true);
			}
		}
	}
	/// <summary>
	/// Each call moves FuelAlpha by 0.1, bouncing between 0 and 1. Going down from 1 it takes about
	/// ten calls to reach 0, then it turns and climbs back. It only runs while the fuel-empty flag
	/// is set.
	/// </summary>
	public void FlashFuelButton()
	{
		if(!gMain.bShowFuelEmpty)
			return;
		// bCoinBuyed selects which of the two button objects flashes. Both share FuelAlpha and
		// bFuelAlphaUp, so switching mid-cycle continues the same fade.
		if(gMain.bCoinBuyed)
		{
			if(fuelButton){
				GUITexture texture = fuelButton.guiTexture;
			
				if(null != texture)
				{
					// Color is a struct, so this is a copy. It only takes effect because it is
					// assigned back to texture.color at the end.
					Color color = texture.color;
					
					if(bFuelAlphaUp == false)
					{
						// The value written is the one from before the step, so the texture lags
						// FuelAlpha by one step. When FuelAlpha drops below 0 it is clamped to 0
						// and the direction flips.
						color.a = FuelAlpha;
						FuelAlpha -= 0.1f;
					    if(FuelAlpha < 0)
					    {
					        FuelAlpha = 0;
					        bFuelAlphaUp = true;
					    }
					}
					else
					{
						color.a = FuelAlpha;
						FuelAlpha += 0.1f;
					    if(FuelAlpha > 1)
					    {
					        FuelAlpha = 1;
					        bFuelAlphaUp = false;
					    }
					}
			 		texture.color = color;
				}
			}
		}
		else
		{
			if(fuelButton_iphone){
				GUITexture texture = fuelButton_iphone.guiTexture;
			
				if(null != texture)
				{
					Color color = texture.color;
					
					if(bFuelAlphaUp == false)
					{
						color.a = FuelAlpha;
						FuelAlpha -= 0.1f;
					    if(FuelAlpha < 0)
					    {
					        FuelAlpha = 0;
					        bFuelAlphaUp = true;
					    }
					}
					else
					{
						color.a = FuelAlpha;
						FuelAlpha += 0.1f;
					    if(FuelAlpha > 1)
					    {
					        FuelAlpha = 1;
					        bFuelAlphaUp = false;
					    }
					}
			 		texture.color = color;
				}
			}
		
		}
	}
	private void DropPLayhavenSuccesPlacement()
	{

	}

	/// <summary>
	/// Garage screen that browses tractors by currentCar. It shows coins, stats and price, and
	/// offers Prev/Next, Buy or start, and Back. While bNotEnoughtCoin is set, the Prev, Next and
	/// Back buttons are still drawn, but their clicks only play the sound.
	/// </summary>
	public void GarageMenu_iPad()
	{
		// Scaled to screen pixels once and added to the y of most of the lower widgets.
		int yoffset = (int)(70*aspecty);
		// Index 4 is treated as the last tractor and 0 as the first, which hides Next and Prev at
		// the ends of the list.
		if(currentCar == 4)
		{
			bEnableNextButton = false;
		}
		else
		{
			bEnableNextButton = true;
		}
		if(currentCar == 0)
		{
			bEnablePrewButton = false;
		}
		else
		{
			bEnablePrewButton = true;
		}
		
		string coinText = string.Format("{0:0,0}", gMain.CoinNum);
		
		//shadow
		GUI.skin = MainMenuShadow; 
		GUIStyle style = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(aspectx*0,aspecty*100,aspectx*1024,aspecty*220),""); 
		
		//logo
		GUI.skin = MainMenuLogo; 
		style = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(aspectx*256,aspecty*100,aspectx*512,aspecty*220),"");
		
		//Shop Item
			
		//Buy Texture
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*275,	guiYoffset+aspecty*(75-guiOffsety),	aspectx*315,	aspecty*142));
			// The negative offsets slide a 1024x1024 atlas-styled label inside the clipped group,
			// so only the region at (697,438) of the texture shows through.
			GUI.Label(new Rect(aspectx*-697,aspecty*-438,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		
		//coin image
		GUI.BeginGroup(new Rect(aspectx*803,	aspecty*122,	aspectx*136,	aspecty*202));
		// A button with no text over the coin image. Clicking it pushes BUYSTATE, like the other
		// Buy Coins buttons.
		if (GUI.Button(new Rect(aspectx*-175,aspecty*-202,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1])) 
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];
			stateIndex++;
			stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			gMain.GameState = stateManager[stateIndex];
			FlurryAndroid.logEvent("main_buycoin_click",false);
		}
		GUI.EndGroup();
		
		//coin
		GUI.skin = MainMenuGuiCoinNum; 
		GUIStyle s = GUI.skin.GetStyle("Label"); 
		GUI.Label(new Rect(aspectx*786,	aspecty*228,	aspectx*154,	aspecty*33), coinText); 
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*0,	20+yoffset+	aspecty*195,	aspectx*186,	aspecty*42));
			GUI.Label(new Rect(aspectx*-554,aspecty*-136,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[0]);
		
			GUI.skin =GarageMenuFontSkin24;
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255,255,255,255);
			s.alignment = TextAnchor.MiddleLeft;
			GUI.Label(new Rect(guioffsetx+aspectx*0,	aspecty*5,	aspectx*186,	aspecty*42), currentTractorAttribute.sType);
			s.alignment = TextAnchor.MiddleCenter;
		GUI.EndGroup();                                               
			
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*184,	yoffset+	aspecty*452,	aspectx*517,	aspecty*43));
			GUI.Label(new Rect(aspectx*-374,aspecty*-12,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[0]);
		
			GUI.skin = MainMenuFont16;
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255, 255, 255, 255);
			s.alignment = TextAnchor.MiddleCenter;
			string maxSpeed = string.Format("Speed: {0}km/h", currentTractorAttribute.iMaxSpeed);
			GUI.Label(new Rect(aspectx*2,	aspecty*0,	aspectx*186,	aspecty*43), maxSpeed);
			
			s = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(238, 251, 66, 255);//238	251 66
			s.alignment = TextAnchor.MiddleCenter;
			string fuel = string.Format("Fuel in tank: {0}", currentTractorAttribute.iMaxFuel);
			GUI.Label(new Rect(aspectx*170,	aspecty*0,	aspectx*186,	aspecty*43), fuel);
			
			s.normal.textColor = new Color32(255, 255, 255, 255);
			s.alignment = TextAnchor.MiddleCenter;
			string power = string.Format("Power: {0} hp", currentTractorAttribute.iMaxPower);
			GUI.Label(new Rect(aspectx*330,	aspecty*0,	aspectx*186,	aspecty*43),	power);
			
			
			s.alignment = TextAnchor.MiddleCenter;
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*706,	20+yoffset+	aspecty*195,	aspectx*150,	aspecty*42));
			GUI.Label(new Rect(aspectx*-371,aspecty*-136,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[0]);
		
			GUI.skin =GarageMenuFontSkin24;
			s = GUI.skin.GetStyle("Label");
			s.alignment = TextAnchor.MiddleLeft;
			string sPrice = string.Format("{0:0,0}", currentTractorAttribute.iPrice);
			// Price 0 is shown as " --- " instead of a number.
			if(currentTractorAttribute.iPrice == 0)
				sPrice = " --- ";
			GUI.Label(new Rect(aspectx*1,	aspecty*5,	aspectx*150,	aspecty*42), sPrice);
			s.alignment = TextAnchor.MiddleCenter;
		GUI.EndGroup();
		
		if(bEnablePrewButton)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*57,	yoffset+	aspecty*	308,	aspectx*	121,	aspecty*	55));
			{
				if (GUI.Button(new Rect(aspectx*-339,aspecty*-213,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1])) 
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					if(!bNotEnoughtCoin)
					{
						PrevCar();
					}
				}
			}
			GUI.EndGroup();
		}
		if(bEnableNextButton)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*684,	yoffset+	aspecty*	308,	aspectx*	121,	aspecty*	55));
			{
				if (GUI.Button(new Rect(aspectx*-478,aspecty*-213,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					if(!bNotEnoughtCoin)
					{
						NextCar();
					}
				}
			}
			GUI.EndGroup();
		}
		// The start button appears only for an owned tractor, and only when the entry below the
		// top of the state stack is not MAINMENU. Reading stateIndex-1 requires stateIndex to be
		// at least 1.
		if ((stateManager[stateIndex-1] != (int)GameMain.GameStates.MAINMENU) && (gMain.buyedTractor[currentCar] == 1))
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*684,	yoffset+	aspecty*446,	aspectx*	121,	aspecty*	55));
			{
				if (GUI.Button(new Rect(aspectx*-38,aspecty*-344,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					gMain.SelectedCar = currentCar;
					if (gMain.buyedTractor[currentCar] == 1) 
					{
					
						gMain.ShowIngameMenu(true);
						// Sets up the chosen car and restarts before pushing TURNDATA, so the new
						// game state starts with that tractor.
						gMain.InitNewCar(gMain.SelectedCar);
						gMain.Restart();
				
						gMain.OldState = stateManager[stateIndex];
						stateIndex++;
						stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
						gMain.GameState = stateManager[stateIndex];
						Player.SetActiveRecursively(true);
						// The analytics name is 1-based. currentCar 2 becomes "Traktor3".
						string Traktor = "Traktor" + (currentCar+1).ToString();
						
						Dictionary<string,string> PracticePlay = new Dictionary<string,string>(); 
						PracticePlay.Add("Traktor", Traktor);
					    FlurryAndroid.logEvent("garage_practice_started",PracticePlay,false);
				    }
				    else
					{
						if(!bNotEnoughtCoin)
						{
							gMain.OldState = stateManager[stateIndex];
							stateIndex--;
							gMain.GameState = stateManager[stateIndex];
					    }
				    }
				}
				style = GUI.skin.GetStyle("Label");
				// s still holds the label style of GarageMenuFontSkin24, the current GUI.skin, so
				// this yellow applies to the "Next" caption.
				s.normal.textColor = new Color32(255,255,000,255);
				GUI.Label(new Rect(0,aspectx*0,aspectx*121,	aspecty*	55), "Next");
			}
			GUI.EndGroup();
		}
		// Uses the same rect as the start button. buyedTractor is 0 or 1, so only one of the two
		// is drawn.
		if (gMain.buyedTractor[currentCar] == 0)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*684,	yoffset+	aspecty*446,	aspectx*	121,	aspecty*	55));
			{
				if (GUI.Button(new Rect(aspectx*-618,aspecty*-213,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1]))
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					string Traktor = "Traktor" + (currentCar+1).ToString();
						
					Dictionary<string,string> PurchaseClick = new Dictionary<string,string>(); 
					PurchaseClick.Add("Traktor", Traktor);
				    FlurryAndroid.logEvent("garage_buytractor_click",PurchaseClick,false);
				    
					// When coins cover the price, they are spent and the tractor is marked owned,
					// so Buy turns into the start button on the next pass. Otherwise the modal
					// warning opens.
					if(gMain.CoinNum >= currentTractorAttribute.iPrice)
					{
						gMain.SpendTapPoints(currentTractorAttribute.iPrice);
						gMain.buyedTractor[currentCar] = 1;
						
						FlurryAndroid.logEvent("garage_buytractor_purchased",PurchaseClick,false);
					}
					else
					{
						bNotEnoughtCoin = true;
					}
				}
				style = GUI.skin.GetStyle("Label");
				s.normal.textColor = new Color32(255,255,000,255);
				GUI.Label(new Rect(0,aspectx*0,aspectx*121,	aspecty*	55), "Buy");
			}
			GUI.EndGroup();
		}
		//back button
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*57,	yoffset+	aspecty*	446,	aspectx*	121,	aspecty*	55));
		{
			// Back resumes the game and pops the state stack, but only when no warning is open.
			if (GUI.Button(new Rect(aspectx*-38,aspecty*-344,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin.customStyles[1])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				if(!bNotEnoughtCoin)
				{
					gMain.ResumeGame();
					gMain.OldState = stateManager[stateIndex];
					stateIndex--;
					gMain.GameState = stateManager[stateIndex];
				}
			}
			style = GUI.skin.GetStyle("Label");
			s.normal.textColor = new Color32(255,255,000,255);
			GUI.Label(new Rect(0,aspecty*0,aspectx*121,	aspecty*	55), "Back");
		}
		GUI.EndGroup();
		// The warning is drawn last so it sits above the garage widgets.
		if(bNotEnoughtCoin)
		{
			GUI.BeginGroup(new Rect(guioffsetx+aspectx*227,	yoffset+	aspecty*	203,	aspectx*397,	aspecty*207));
			GUI.Label(new Rect(aspectx*0,aspecty*0,aspectx*1024,aspecty*1024), System.String.Empty, MenuGuiSkin2.customStyles[0]);
			GUI.EndGroup();
			
			GUI.skin = GarageMenuFontSkin20;
			style = GUI.skin.GetStyle("Label");
			string notEnouthCoin = "Not enough coins";
			style.normal.textColor = new Color32(255,255,255,255);
			GUI.Label(new Rect(	guioffsetx+	aspectx*	290,	yoffset+	aspecty*	199, 	aspectx*	287,	aspecty*	140), notEnouthCoin + "\n\n\nOooops! You need more coins to buy these tractor!");
			if (GUI.Button(new Rect(	guioffsetx+	aspectx*	257,	yoffset+	aspecty*	360,	aspectx*	100,	aspecty*	50), "BUY COINS", MenuGuiSkin2.customStyles[2])) 
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
				gMain.GameState = stateManager[stateIndex];
				// Going to the buy screen closes the warning. Coming back shows the garage without
				// it.
				bNotEnoughtCoin = false;
			}
			if (GUI.Button(new Rect(	guioffsetx+	aspectx*	507,	yoffset+	aspecty*	360,	aspectx*	100,	aspecty*	50), "LATER", MenuGuiSkin2.customStyles[2]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				bNotEnoughtCoin = false;
			}
			
		}
	}
}
