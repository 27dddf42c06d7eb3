/*
 * Draws three menu screens for the iPhone 4 layout with Unity's immediate-mode GUI, so each method
 * must run inside OnGUI: widgets are redrawn on every pass, and a GUI.Button returns true only on
 * the pass that handles its click. The play-screen header draws a coin button that pushes BUYSTATE
 * onto the shared stateManager/stateIndex stack. The coin shop's Back button pops that entry, and
 * the mode-selection body pushes GARAGE or LEVELSELECT. Most widgets are a 1024-square atlas style
 * drawn inside a small BeginGroup, where the negative child offset picks the slice that shows
 * through the group's clip. The header's fuel button sets bShowNotEnoughtCoinFuel, and while that
 * flag is true PlayScreenMain_iphone4 draws nothing. DeviceID 5 switches header positions to the
 * aspectx_iphone5 scale.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public partial class GuiMain : MonoBehaviour
{

	/// <summary>
	/// Draws the coin shop: header and coin count, six coin packs in three columns and two rows, a
	/// slogan panel, a decoration and a Back button. Pack columns sit at scaled x 210, 378 and 546,
	/// which are 168 apart, each shifted by guioffsetx minus 15 pixels.
	/// </summary>
	public void CoinshopMenu_iphone4() {
		
	    // The cast truncates, so aspecty 1.333 gives 133 pixels and 0.75 gives 75. The value is
	    // added after scaling, which lowers every pack row by that many pixels.
	    int addYoffset = (int)(100*aspecty);
		
		// The "0,0" format groups thousands and pads to at least two digits, so 15000 shows as
		// "15,000", 5 as "05" and 0 as "00".
		string sCoinCount = string.Format("{0:0,0}", gMain.CoinNum);

		// The DeviceID 5 branch places the header pieces with aspectx_iphone5, but the coin group
		// and coin label widths still use aspectx. Only the other branch draws the offers button.
		if(DeviceID == 5) {
		 		
		GUI.skin = MainMenuShadow;
		GUIStyle headerStyle = GUI.skin.GetStyle("Label");
		// The label has empty content, so the image comes from the Label style of the
		// MainMenuShadow skin.
		GUI.Label(new Rect(aspectx_iphone5*(0), (aspecty*(100)), aspectx_iphone5*(1024), aspecty*(220)), string.Empty);

		GUI.skin = MainMenuLogo;
		headerStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(aspectx_iphone5*(256), (aspecty*(100)), aspectx_iphone5*(512), aspecty*(220)), string.Empty );
		
		// The group clips its child to 315 by 142 scaled units, so only the atlas slice that
		// starts at (697, 438) shows. guiOffsety is subtracted before scaling and guiYoffset is
		// added after it. For example, guiOffsety 10 gives aspecty*65 plus guiYoffset.
		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(275)), guiYoffset + (aspecty*(75 - guiOffsety)), aspectx* (315), aspecty*(142)));
		GUI.Label(new Rect((aspectx*(-697)), (aspecty*(-438)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();

		GUI.BeginGroup( new Rect((aspectx_iphone5*(803)), (aspecty*(122)), (aspectx*(136)), (aspecty*(202))));
		if (GUI.Button(new Rect(aspectx*(-175), (aspecty*(-202)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
		}
		GUI.EndGroup();
		
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle coinCountStyle = GUI.skin.GetStyle("Label");
		// The coin count text sits inside the coin button area, 106 scaled units below the group's
		// top.
		GUI.Label(new Rect( (aspectx_iphone5*(786)), (aspecty*(228)), (aspectx*(154)), (aspecty*(33)) ), sCoinCount);

		}
		else {
		GUI.skin = MainMenuShadow;
		GUIStyle shadowStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect( (aspectx*(0)), (aspecty*(100)), (aspectx*(1024)), (aspecty*(220)) ), string.Empty);
		
		GUI.skin = MainMenuLogo;
		GUIStyle logoStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect( (aspectx*(256)), (aspecty*(100)), (aspectx*(512)), (aspecty*(220)) ), string.Empty );

		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(275)), guiYoffset + (aspecty*(75 - guiOffsety)), aspectx* (315), aspecty*(142)));
		GUI.Label(new Rect((aspectx*(-697)), (aspecty*(-438)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		
		// The offers button only exists in the non-wide layout.
		GUI.BeginGroup( new Rect((aspectx*(120)), (aspecty*(300)), (aspectx*(120)), (aspecty*(114))));
		if (GUI.Button(new Rect(aspectx*(-532), (aspecty*(-829)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// The sound plays first, then gMain.ShowOffers runs on the pass that reports the
			// click.
			gMain.ShowOffers();
		}
		GUI.EndGroup();
		
		GUI.BeginGroup( new Rect((aspectx*(803)), (aspecty*(122)), (aspectx*(136)), (aspecty*(202))));
		if (GUI.Button(new Rect(aspectx*(-175), (aspecty*(-202)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
		}
		GUI.EndGroup();
		
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle coinCountStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect( (aspectx*(786)), (aspecty*(228)), (aspectx*(154)), (aspecty*(33)) ), sCoinCount);
		}

		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount15kStyle = GUI.skin.GetStyle("Label");
		// GetStyle returns the skin's own style object, so this white colour stays on that skin
		// after the method returns. The Back label at the end turns the same style yellow, which
		// is why every amount label sets white again before it draws.
		amount15kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount15kStyle.alignment = TextAnchor.MiddleCenter;
		// Each amount label sits 30 scaled units above its button group (167 against 197), using
		// the same x and width of 156.
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(210))), (addYoffset+(aspecty*(167))), aspectx*(156), aspecty*(40)) , "15,000" );
		// bonusText is reused: each later pack overwrites it just before drawing its own bonus
		// label.
		string bonusText = "no bonus";
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(210))), (addYoffset+(aspecty*(197))), aspectx*(156), aspecty*(72)) );
			// The atlas slice starting at (35, 444) fills the 156 by 72 group and acts as the pack
			// button.
			if (GUI.Button(new Rect((aspectx*(-35)), (aspecty*(-444)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				// Each pack passes its own product id, suffixes aa, b, c, d, e and f. The Flurry
				// "Coin" value is the amount in thousands, so 2,000,000 coins logs "2000".
				gMain.DisplayIABData("farm2_coins_aa");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "15");
				// Every pack logs the same event name and only the "Coin" parameter differs. The
				// event is sent after DisplayIABData is called.
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);

			}
		// The skin switch happens while the group is still open, so the bonus label's rect at (55,
		// 49) is relative to the group's top-left corner, below the button art.
		GUI.skin = MainMenuFont12;
		GUIStyle bonus15kStyle = GUI.skin.GetStyle("Label");
		bonus15kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus15kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(49)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		GUI.EndGroup();

		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount40kStyle = GUI.skin.GetStyle("Label");
		amount40kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount40kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(378))), (addYoffset+(aspecty*(167))), aspectx*(156), aspecty*(40)) , "40,000" );
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(378))), (addYoffset+(aspecty*(197))), aspectx*(156), aspecty*(72)) );
			if (GUI.Button(new Rect((aspectx*(-37)), (aspecty*(-532)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_b");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "40");
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);
			}
		GUI.skin = MainMenuFont12;
		bonusText = "33% bonus";
		GUIStyle bonus40kStyle = GUI.skin.GetStyle("Label");
		bonus40kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus40kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(49)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount90kStyle = GUI.skin.GetStyle("Label");
		amount90kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount90kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(546))), (addYoffset+(aspecty*(167))), aspectx*(156), aspecty*(40)) , "90,000" );
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(546))), (addYoffset+(aspecty*(197))), aspectx*(156), aspecty*(72)) );
			if (GUI.Button(new Rect((aspectx*(-35)), (aspecty*(-619)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_c");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "90");
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);

			}
		GUI.skin = MainMenuFont12;
		bonusText = "50% bonus";
		GUIStyle bonus90kStyle = GUI.skin.GetStyle("Label");
		bonus90kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus90kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(49)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount250kStyle = GUI.skin.GetStyle("Label");
		amount250kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount250kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(210))), (addYoffset+(aspecty*(268))), aspectx*(156), aspecty*(40)), "250,000" );
		// In the second row the amount labels sit at y 268 and the groups at about 296. Group
		// heights of 73, 75 and 78 and the atlas y offsets differ slightly per pack, so each pack
		// keeps its own numbers.
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(210))), (addYoffset+(aspecty*(296))), aspectx*(156), aspecty*(73)) );
			if (GUI.Button(new Rect((aspectx*(-37)), (aspecty*(-708)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_d");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "250");
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);
			}

		GUI.skin = MainMenuFont12;
		bonusText = "100% bonus";
		GUIStyle bonus250kStyle = GUI.skin.GetStyle("Label");
		bonus250kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus250kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(50)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount600kStyle = GUI.skin.GetStyle("Label");
		amount600kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount600kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(378))), (addYoffset+(aspecty*(268))), aspectx*(156), aspecty*(40)) , "600,000" );
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(378))), (addYoffset+(aspecty*(295))), aspectx*(155), aspecty*(75)) );
			if (GUI.Button(new Rect((aspectx*(-36)), (aspecty*(-796)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_e");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "600");
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);
			}
		GUI.skin = MainMenuFont12;
		bonusText = "160% bonus";
		GUIStyle bonus600kStyle = GUI.skin.GetStyle("Label");
		bonus600kStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus600kStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(52)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		GUI.EndGroup();
		
		GUI.skin = GarageMenuFontSkin20;
		GUIStyle amount2mStyle = GUI.skin.GetStyle("Label");
		amount2mStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		amount2mStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (guioffsetx - 15 + (aspectx*(546))), (addYoffset+(aspecty*(268))), aspectx*(156), aspecty*(40)) , "2,000,000" );
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(546))), (addYoffset+(aspecty*(295))), aspectx*(156), aspecty*(78)) );
			if (GUI.Button(new Rect((aspectx*(-38)), (aspecty*(-887)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.DisplayIABData("farm2_coins_f");
				// Log Event Coin Click
				Dictionary<string, string> flurryParams7 = new Dictionary<string, string>();
				flurryParams7.Add("Coin", "2000");
				FlurryAndroid.logEvent("coinshop_coins_click", flurryParams7);
			}

		GUI.skin = MainMenuFont12;
		bonusText = "560% bonus";
		GUIStyle bonus2mStyle = GUI.skin.GetStyle("Label");
		bonus2mStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		bonus2mStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label( new Rect( (aspectx*(55)), (aspecty*(52)), (aspectx*(98)), (aspecty*(26)) ), bonusText );
		
		GUI.EndGroup();
		
		// The slogan panel draws an atlas background slice first and then the text on top, both
		// clipped to the 393 by 42 group.
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(268))), (addYoffset+(aspecty*(393))), (aspectx*(393)), (aspecty*(42)) ), string.Empty );
		GUI.Label(new Rect((aspectx*(-372)), (aspecty*(-74)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[0] );
		
		GUI.skin = GarageMenuFontSkin24;
		GUIStyle sloganStyle = GUI.skin.GetStyle("Label");
		// Cyan is set on the Label style of GarageMenuFontSkin24, and the colour persists in that
		// skin for other screens.
		sloganStyle.normal.textColor = new Color32 (0, 255, 252, 255);
		GUI.Label( new Rect( 0, (aspecty*(5)), (aspectx*(393)), (aspecty*(42)) ), "MORE COINS MORE FUN! :)");

		GUI.EndGroup();

		// This 70 by 71 group only shows a decorative atlas slice and has no input.
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(690))), (addYoffset+(aspecty*(330))), (aspectx*(70)), (aspecty*(71)) ), string.Empty );
		GUI.Label(new Rect((aspectx*(-384)), (aspecty*(-442)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[0] );
		GUI.EndGroup();
		
		
	    // The skin is set before the Back group so that the Label style fetched after the button
	    // comes from GarageMenuFontSkin20.
	    GUI.skin = GarageMenuFontSkin20;
		
		GUI.BeginGroup( new Rect( (guioffsetx - 15 + (aspectx*(57))), (addYoffset+(aspecty*(406))), (aspectx*(121)), (aspecty*(55)) ) );
		if (GUI.Button(new Rect((aspectx*(-38)), (aspecty*(-344)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// This pops the screen stack. The current top is saved as OldState before stateIndex
			// drops, then GameState takes the entry below. It relies on an earlier push, such as
			// the play screen's buy-coins button, having put this screen above a lower entry.
			gMain.OldState = stateManager[stateIndex];stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
		GUIStyle backStyle = GUI.skin.GetStyle("Label");
		// Yellow is applied to the same style the amount labels reset to white, so on the next
		// pass the amounts turn white again before they draw.
		backStyle.normal.textColor = new Color32 (255, 255, 0, 255);
		GUI.Label( new Rect( 0, (aspecty*(0)), (aspectx*(121)), (aspecty*(55)) ), "Back" );
		GUI.EndGroup();

	}
	
	/// <summary>
	/// Draws the shared play-screen header: shadow, logo, an optional fuel button, a buy-coins
	/// button and the coin count.
	/// </summary>
	void PlayScreenDefault_iphone4() {
		
		string sCoinCount = string.Format("{0:0,0}", gMain.CoinNum);
		
		if (DeviceID == 5) {
		GUI.skin = MainMenuShadow;
		GUIStyle headerStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect( (aspectx_iphone5*(0)), (aspecty*(100)), (aspectx_iphone5*(1024)), (aspecty*(220)) ), string.Empty);
		
		GUI.skin = MainMenuLogo;
		headerStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect( (aspectx_iphone5*(256)), (aspecty*(100)), (aspectx_iphone5*(512)), (aspecty*(220)) ), string.Empty );
		
		GUI.BeginGroup( new Rect( guioffsetx + (aspectx*(275)), guiYoffset + (aspecty*(75 - guiOffsety)), aspectx* (315), aspecty*(142)));
		GUI.Label(new Rect((aspectx*(-697)), (aspecty*(-438)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		// The fuel button appears only while fuel is not unlimited and the current state is
		// MODESELECT.
		if(!gMain.bUnlimitedFuel && (gMain.GameState == (int)GameMain.GameStates.MODESELECT)) {
			GUI.BeginGroup( new Rect((aspectx_iphone5*(118)), (aspecty*(122)), (aspectx*(128)), (aspecty*(114))));
			if (GUI.Button(new Rect(aspectx*(-865), (aspecty*(-76)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
				ButtonSound.PlayOneShot(ButtonSound.clip);
				 // PlayScreenMain_iphone4 reads this flag and skips its whole body while it is
				 // true. Nothing in these methods sets it back to false.
				 bShowNotEnoughtCoinFuel = true;
				 FlurryAndroid.logEvent("main_unlimitedfuel_click");
			}
			GUI.EndGroup();
		}
		
		GUI.BeginGroup( new Rect((aspectx_iphone5*(803)), (aspecty*(122)), (aspectx*(136)), (aspecty*(202))));
		if (GUI.Button(new Rect(aspectx*(-175), (aspecty*(-202)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// This pushes BUYSTATE. The old top is saved in OldState, stateIndex advances, and the
			// new slot is overwritten rather than read. stateManager must have room past the
			// current index. The coin shop's Back pops this entry.
			gMain.OldState = stateManager[stateIndex];stateIndex++;
			
			stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			gMain.GameState = stateManager[stateIndex];
						
			// The click is logged after the state has already changed.
			FlurryAndroid.logEvent("main_buycoin_click");
		}
		GUI.EndGroup();
		
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle coinCountStyle = GUI.skin.GetStyle("Label");
		GUI.Label( new Rect((aspectx_iphone5*(786)), (aspecty*(228)), (aspectx*(154)), (aspecty*(33))),  sCoinCount);
		} else {
		GUI.skin = MainMenuShadow;
		GUIStyle headerStyle = GUI.skin.GetStyle("Label");
		GUI.Label( new Rect( (aspectx*(0)), (aspecty*(100)), (aspectx*(1024)), (aspecty*(220)) ), string.Empty);
		
		GUI.skin = MainMenuLogo;
		headerStyle = GUI.skin.GetStyle("Label");
		GUI.Label( new Rect( (aspectx*(256)), (aspecty*(100)), (aspectx*(512)), (aspecty*(220)) ), string.Empty );
		
		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(275)), guiYoffset + (aspecty*(75 - guiOffsety)), aspectx* (315), aspecty*(142)));
		GUI.Label(new Rect((aspectx*(-697)), (aspecty*(-438)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		
		// The same fuel button, placed with aspectx for the non-wide layout.
		if (!gMain.bUnlimitedFuel && (gMain.GameState == (int)GameMain.GameStates.MODESELECT)) {
			GUI.BeginGroup( new Rect((aspectx*(118)), (aspecty*(122)), (aspectx*(128)), (aspecty*(114))));
			if (GUI.Button(new Rect(aspectx*(-865), (aspecty*(-76)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
				ButtonSound.PlayOneShot(ButtonSound.clip);
				 bShowNotEnoughtCoinFuel = true;
				 FlurryAndroid.logEvent("main_unlimitedfuel_click");
			}
			GUI.EndGroup();
		}
		
		GUI.BeginGroup( new Rect((aspectx*(803)), (aspecty*(122)), (aspectx*(136)), (aspecty*(202))));
		if (GUI.Button(new Rect(aspectx*(-175), (aspecty*(-202)), aspectx*(1024), aspecty*(1024)),  string.Empty, MenuGuiSkin.customStyles[1] )){
		
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// This is the same push to BUYSTATE as in the wide branch.
			gMain.OldState = stateManager[stateIndex];stateIndex++;
			
			stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			gMain.GameState = stateManager[stateIndex];
						
			FlurryAndroid.logEvent("main_buycoin_click");
		}
		GUI.EndGroup();
		
		GUI.skin = MainMenuGuiCoinNum;
		GUIStyle coinCountStyle = GUI.skin.GetStyle("Label");
		GUI.Label( new Rect( (aspectx*(786)), (aspecty*(228)), (aspectx*(154)), (aspecty*(33))), sCoinCount);
		}
		
	}
	
	/// <summary>
	/// Draws the mode-selection body: practice and haulage toggles, the current mode's description,
	/// Back and Next buttons, and the two mode names.
	/// </summary>
	void PlayScreenMain_iphone4() {
		
	    // The scaled offset truncates, but on DeviceID 5 it is replaced by a fixed 125 pixels
	    // whatever aspecty is.
	    int addYoffset = (int)(100*aspecty);
		if (DeviceID == 5) addYoffset = 125;

		// The whole body is hidden while the not-enough-coins-for-fuel flag is set.
		if (!bShowNotEnoughtCoinFuel) {
		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(441)), (addYoffset + (aspecty*(198))), (aspectx*(227)), (aspecty*(164))));
			// Toggle returns the new state each pass, and that state is written back to the field.
			// The group clips the atlas slice at (757, 742) of MenuGuiSkin2.
			bHaulageSelected = GUI.Toggle(new Rect((aspectx*(-757)), (aspecty*(-742)), aspectx*(1024), aspecty*(1024)),  bHaulageSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
		GUI.EndGroup();
		
		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(194)), (addYoffset+(aspecty*(198))), (aspectx*(227)), (aspecty*(164))));
			// The practice toggle uses the same atlas style, with the slice at (757, 402). This
			// method only stores the two flags; the Next button branches on gMain.GameMode
			// instead.
			bPracticeSelected = GUI.Toggle(new Rect((aspectx*(-757)), (aspecty*(-402)), aspectx*(1024), aspecty*(1024)), bPracticeSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont16;
		
		
		
		// The style comes from MainMenuFont16. It is set to white just before the description
		// text, after the background slice has been drawn.
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		
		GUI.BeginGroup( new Rect(guioffsetx + (aspectx*(80)), (addYoffset+(aspecty*(406))), (aspectx*(671)), (aspecty*(56)) ), string.Empty);
		GUI.Label( new Rect( (aspectx*(-22)), (aspecty*(-824)), (aspectx*(1024)), (aspecty*(1024)) ), string.Empty, MenuGuiSkin2.customStyles[0]);
				labelStyle.normal.textColor = new Color32 (255, 255, 255, 255);
		// gMain.GameMode is used directly as an index into ModeDescriptor, so it must be within
		// that array's range.
		GUI.Label( new Rect( (aspectx*(110)), (aspecty*(0)), (aspectx*(471)), (aspecty*(56)) ), gMain.ModeDescriptor[gMain.GameMode] );
		GUI.EndGroup();
		
    	GUI.skin = GarageMenuFontSkin20;

		GUI.BeginGroup( new Rect( guioffsetx + (aspectx*(57)), (addYoffset+(aspecty*(406))), (aspectx*(121)), (aspecty*(55)) ) );
		// This pops the stack the same way as the coin shop's Back button.
		if (GUI.Button(new Rect((aspectx*(-38)), (aspecty*(-344)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1] ))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32 (255, 255, 0, 255);
		GUI.Label( new Rect( 0, (aspecty*(0)), (aspectx*(121)), (aspecty*(55)) ), "Back" );
		GUI.EndGroup();
		
		GUI.BeginGroup( new Rect( guioffsetx + (aspectx*(683)), (addYoffset+(aspecty*(406))), (aspectx*(121)), (aspecty*(55)) ) );
		if (GUI.Button(new Rect((aspectx*(-38)), (aspecty*(-344)), aspectx*(1024), aspecty*(1024)), string.Empty, MenuGuiSkin.customStyles[1])){
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Practice goes straight to the garage. Every other mode goes to level selection.
			if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE) // practice mode
			{
				// ResumeGame runs before the GARAGE push.
				gMain.ResumeGame();
				gMain.OldState = stateManager[stateIndex];stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
				gMain.GameState = stateManager[stateIndex];
				FlurryAndroid.logEvent("practice_click");
				// Session Based Ad
				gMain.bIntersitialShowed = true;
				// The interstitial shows at most once while bShowed stays true, and only if no
				// coins have been bought.
				if (!gMain.bCoinBuyed && !gMain.bShowed) {
					TSLogger.DEBUG("[CHARTBOOST]", "PlayScreenMain_iphone4");
					ChartBoostAndroid.showInterstitial();
					gMain.bShowed = true;
				}
				
			}else {
				// This pushes LEVELSELECT with the same save, advance and overwrite order as the
				// other pushes.
				gMain.OldState = stateManager[stateIndex];stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.LEVELSELECT;
				gMain.GameState = stateManager[stateIndex];
				Dictionary<string, string> deliveryParams = new Dictionary<string, string>();
				// bEnableAccelerator decides whether the event reports "Tilt" or "Normal".
				if (gMain.bEnableAccelerator == true) {
				  deliveryParams.Add("control_mode", "Tilt");
				}else {
				  deliveryParams.Add("control_mode", "Normal");
				}
				FlurryAndroid.logEvent("delivery_click", deliveryParams);
			}
		}
		// The Next label recolours the Label style of GarageMenuFontSkin20, the same style the
		// Back label used.
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32 (255, 255, 0, 255);
		GUI.Label( new Rect( (aspectx*(0)), (aspecty*(0)), (aspectx*(121)), (aspecty*(55)) ), "Next" );
		GUI.EndGroup();
		
		GUI.skin = MainMenuFont18;
		GUIStyle practiceNameStyle = GUI.skin.GetStyle("Label");
		practiceNameStyle.normal.textColor = new Color32 (255, 255, 0, 255);
		practiceNameStyle.alignment = TextAnchor.MiddleCenter;
		// The name labels are centred over their toggles. The practice group spans 194 to 421,
		// centre 307.5, and this 100-wide label at 254 has centre 304. The haulage group's centre
		// is 554.5, against 552 for the label at 502.
		GUI.Label( new Rect( (guioffsetx + (aspectx*(254))), (addYoffset+(aspecty*(171))), (aspectx*(100)), (aspecty*(32)) ), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE] );
		GUI.skin = MainMenuFont18;
		GUIStyle haulageNameStyle = GUI.skin.GetStyle("Label");
		haulageNameStyle.normal.textColor = new Color32 (255, 255, 0, 255);
		haulageNameStyle.alignment = TextAnchor.MiddleCenter;
		// The mode names are looked up by their enum values, not by the current GameMode, so both
		// names always show.
		GUI.Label( new Rect( (guioffsetx + (aspectx*(502))), (addYoffset+(aspecty*(171))), (aspectx*(100)), (aspecty*(32)) ), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE] );
		
		}
	}
}
