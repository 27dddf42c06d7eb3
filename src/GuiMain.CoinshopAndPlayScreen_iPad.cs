/*
 * Draws two iPad menu screens with Unity's immediate-mode GUI: a coin shop with six coin packs,
 * and a play screen where the player picks a mode. Each call redraws everything for one GUI pass,
 * and a button's branch runs only on the pass where it was clicked. Every position is scaled by
 * aspectx and aspecty. Most images and buttons are a 1024-unit styled rectangle, offset negatively
 * inside a small clipping group so that only one region of the style's image shows. Navigation
 * treats the shared stateManager array as a stack indexed by stateIndex, and updates
 * gMain.OldState and gMain.GameState on each push or pop. PlayScreenDefault_iPad and
 * PlayScreenMain_iPad share bShowNotEnoughtCoinFuel: the first sets it, and the second draws
 * nothing while it is true.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	/// <summary>
	/// Draws the coin shop: the shared header, the current coin count, a grid of six packs in two
	/// rows of three, a banner, an offers button and Back. Each pack button plays the click sound
	/// and passes its product id to gMain.DisplayIABData. It then logs a coinshop_coins_click event
	/// whose Coin value is the pack size in thousands, so the 40,000 pack sends "40" and the
	/// 2,000,000 pack sends "2000".
	/// </summary>
	public void CoinshopMenu_iPad()
	{
		// Vertical base offset for the pack grid, truncated to whole pixels: with aspecty 0.75 it
		// is 75, and with 0.9375 it is 93 rather than 93.75.
		int baseY = (int)(100f * this.aspecty);
		// The custom format "0,0" groups thousands with the current culture's separator and keeps
		// at least two digits, so 1234567 shows as 1,234,567 and 5 shows as 05.
		string coinText = string.Format("{0:0,0}", this.gMain.CoinNum);
		GUI.skin = this.MainMenuShadow;
		GUIStyle style = GUI.skin.GetStyle("Label");
		// Shadow and logo use the skins' default Label style with empty text, so only the style
		// background appears; the shadow spans the full 1024 width and the logo spans the centre
		// half.
		GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 100f, this.aspectx * 1024f, this.aspecty * 220f), string.Empty);
		GUI.skin = this.MainMenuLogo;
		style = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(this.aspectx * 256f, this.aspecty * 100f, this.aspectx * 512f, this.aspecty * 220f), string.Empty);
		// The group clips its contents, and the 1024-square label inside is offset by -697,-438,
		// so only the part of the style image under the 315 by 142 window is visible. The same
		// clip-and-offset pattern places every image and button below.
		GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 275f, this.guiYoffset + this.aspecty * (75 - this.guiOffsety), this.aspectx * 315f, this.aspecty * 142f));
		GUI.Label(new Rect(this.aspectx * -697f, this.aspecty * -438f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		// Uses the same coin panel rectangle and image offset as the play screen's buy button, so
		// the header looks the same on both screens.
		GUI.BeginGroup(new Rect(this.aspectx * 803f, this.aspecty * 122f, this.aspectx * 136f, this.aspecty * 202f));
		if (GUI.Button(new Rect(this.aspectx * -175f, this.aspecty * -202f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
		}
		GUI.EndGroup();
		GUI.skin = this.MainMenuGuiCoinNum;
		GUIStyle coinStyle = GUI.skin.GetStyle("Label");
		// The coin count sits over the panel drawn just above, at the same position as on the play
		// screen.
		GUI.Label(new Rect(this.aspectx * 786f, this.aspecty * 228f, this.aspectx * 154f, this.aspecty * 33f), coinText);
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		// GetStyle returns the skin's own style object, so colour and alignment changes stay in
		// the skin. Each label sets them again because the Back label at the end turns this skin's
		// label yellow.
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		// Pack prices are fixed strings. The grid's columns sit at x 210, 378 and 546 and its rows
		// at y 167 and 268, all shifted by guioffsetx - 15 and baseY.
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 210f, baseY + this.aspecty * 167f, this.aspectx * 156f, this.aspecty * 40f), "15,000");
		// The first pack has no bonus.
		string bonusText = "no bonus";
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 210f, baseY + this.aspecty * 197f, this.aspectx * 156f, this.aspecty * 72f));
		// The group's 156 by 72 window selects the first pack's image at offset -35,-444. Each
		// later pack reads a lower region of the same style image, at -532, -619, -708, -796 and
		// -887.
		if (GUI.Button(new Rect(this.aspectx * -35f, this.aspecty * -444f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// DisplayIABData receives the store product id for this pack; the Flurry event after
			// it records only the pack size in thousands.
			this.gMain.DisplayIABData("farm2_coins_aa");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "15");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		// The bonus label is drawn inside the still-open group, so its rectangle is relative to
		// the pack image, not to the screen.
		GUI.skin = this.MainMenuFont12;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 49f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 378f, baseY + this.aspecty * 167f, this.aspectx * 156f, this.aspecty * 40f), "40,000");
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 378f, baseY + this.aspecty * 197f, this.aspectx * 156f, this.aspecty * 72f));
		if (GUI.Button(new Rect(this.aspectx * -37f, this.aspecty * -532f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.DisplayIABData("farm2_coins_b");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "40");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		GUI.skin = this.MainMenuFont12;
		// Reuses bonusText, which becomes "33% bonus" here; the later packs show 50, 100, 160 and
		// 560 percent.
		bonusText = string.Format("{0}% bonus", 33);
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 49f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 546f, baseY + this.aspecty * 167f, this.aspectx * 156f, this.aspecty * 40f), "90,000");
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 546f, baseY + this.aspecty * 197f, this.aspectx * 156f, this.aspecty * 72f));
		if (GUI.Button(new Rect(this.aspectx * -35f, this.aspecty * -619f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.DisplayIABData("farm2_coins_c");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "90");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		GUI.skin = this.MainMenuFont12;
		bonusText = string.Format("{0}% bonus", 50);
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 49f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 210f, baseY + this.aspecty * 268f, this.aspectx * 156f, this.aspecty * 40f), "250,000");
		// In the second row the group heights grow slightly (73, 75, 78), and the bonus labels
		// move down to y 50 and 52 to match each image.
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 210f, baseY + this.aspecty * 296f, this.aspectx * 156f, this.aspecty * 73f));
		if (GUI.Button(new Rect(this.aspectx * -37f, this.aspecty * -708f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.DisplayIABData("farm2_coins_d");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "250");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		GUI.skin = this.MainMenuFont12;
		bonusText = string.Format("{0}% bonus", 100);
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 50f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 378f, baseY + this.aspecty * 268f, this.aspectx * 156f, this.aspecty * 40f), "600,000");
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 378f, baseY + this.aspecty * 295f, this.aspectx * 155f, this.aspecty * 75f));
		if (GUI.Button(new Rect(this.aspectx * -36f, this.aspecty * -796f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.DisplayIABData("farm2_coins_e");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "600");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		GUI.skin = this.MainMenuFont12;
		bonusText = string.Format("{0}% bonus", 160);
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 52f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect((this.guioffsetx - 15) + this.aspectx * 546f, baseY + this.aspecty * 268f, this.aspectx * 156f, this.aspecty * 40f), "2,000,000");
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 546f, baseY + this.aspecty * 295f, this.aspectx * 156f, this.aspecty * 78f));
		if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -887f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.DisplayIABData("farm2_coins_f");
			Dictionary<string, string> coinParams = new Dictionary<string, string>();
			coinParams.Add("Coin", "2000");
			FlurryAndroid.logEvent("coinshop_coins_click", coinParams, false);
		}
		GUI.skin = this.MainMenuFont12;
		bonusText = string.Format("{0}% bonus", 560);
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		style.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(this.aspectx * 55f, this.aspecty * 52f, this.aspectx * 98f, this.aspecty * 26f), bonusText);
		GUI.EndGroup();
		// Banner group with an image from customStyles[0] and a text label. The text colour set on
		// GarageMenuFontSkin24 stays on that skin after this method returns.
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 268f, baseY + this.aspecty * 393f, this.aspectx * 393f, this.aspecty * 42f), string.Empty);
		GUI.Label(new Rect(this.aspectx * -372f, this.aspecty * -74f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
		GUI.skin = this.GarageMenuFontSkin24;
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(0, byte.MaxValue, 252, byte.MaxValue);
		GUI.Label(new Rect(0f, this.aspecty * 5f, this.aspectx * 393f, this.aspecty * 42f), "MORE COINS MORE FUN! :)");
		GUI.EndGroup();
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 690f, baseY + this.aspecty * 330f, this.aspectx * 70f, this.aspecty * 71f), string.Empty);
		GUI.Label(new Rect(this.aspectx * -384f, this.aspecty * -442f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		// Offers button; a click only plays the sound and calls gMain.ShowOffers.
		GUI.BeginGroup(new Rect(this.aspectx * 120f, this.aspecty * 300f, this.aspectx * 120f, this.aspecty * 114f));
		if (GUI.Button(new Rect(this.aspectx * -532f, this.aspecty * -829f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			// The offers button is placed in raw aspect-scaled coordinates, without guioffsetx or
			// baseY, so it does not move with the pack grid.
			this.gMain.ShowOffers();
		}
		GUI.EndGroup();
		GUI.skin = this.GarageMenuFontSkin20;
		// Back pops one entry from the state stack. It copies the current entry into OldState
		// before decrementing, so OldState names the screen being left. It needs stateIndex above
		// zero, which an earlier push such as the play screen's buy button provides.
		GUI.BeginGroup(new Rect((this.guioffsetx - 15) + this.aspectx * 57f, baseY + this.aspecty * 406f, this.aspectx * 121f, this.aspecty * 55f));
		if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -344f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.OldState = this.stateManager[this.stateIndex];
			this.stateIndex--;
			this.gMain.GameState = this.stateManager[this.stateIndex];
		}
		// Back's label is drawn after the button in the same group, so it sits over the button
		// image. The yellow set here on GarageMenuFontSkin20 is what the white resets above undo
		// on the next pass.
		style = GUI.skin.GetStyle("Label");
		style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
		GUI.Label(new Rect(0f, this.aspecty * 0f, this.aspectx * 121f, this.aspecty * 55f), "Back");
		GUI.EndGroup();
	}

	/// <summary>
	/// Draws the header shared by the play screens: shadow, logo, logo frame, an optional
	/// unlimited-fuel button, and the coin panel that opens the shop.
	/// </summary>
	private void PlayScreenDefault_iPad()
	{
		string coinText = string.Format("{0:0,0}", this.gMain.CoinNum);
		int baseY = (int)(100f * this.aspecty);
		GUI.skin = this.MainMenuShadow;
		GUIStyle style = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(this.aspectx * 0f, this.aspecty * 100f, this.aspectx * 1024f, this.aspecty * 220f), string.Empty);
		GUI.skin = this.MainMenuLogo;
		style = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(this.aspectx * 256f, this.aspecty * 100f, this.aspectx * 512f, this.aspecty * 220f), string.Empty);
		GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 275f, this.guiYoffset + this.aspecty * (75 - this.guiOffsety), this.aspectx * 315f, this.aspecty * 142f));
		GUI.Label(new Rect(this.aspectx * -697f, this.aspecty * -438f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		// The unlimited-fuel button appears only while fuel is not already unlimited and the game
		// is in MODESELECT. A click only raises bShowNotEnoughtCoinFuel, which hides
		// PlayScreenMain_iPad's controls.
		if (!this.gMain.bUnlimitedFuel && this.gMain.GameState == (int)GameMain.GameStates.MODESELECT)
		{
			GUI.BeginGroup(new Rect(this.aspectx * 118f, this.aspecty * 122f, this.aspectx * 128f, this.aspecty * 114f));
			if (GUI.Button(new Rect(this.aspectx * -865f, this.aspecty * -76f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
			{
				this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
				this.bShowNotEnoughtCoinFuel = true;
				FlurryAndroid.logEvent("main_unlimitedfuel_click", false);
			}
			GUI.EndGroup();
		}
		GUI.BeginGroup(new Rect(this.aspectx * 803f, this.aspecty * 122f, this.aspectx * 136f, this.aspecty * 202f));
		// Pushes BUYSTATE: OldState takes the current entry, stateIndex moves up one, and the new
		// slot is overwritten, so whatever an earlier push left there is replaced. GameState is
		// set last, from that same slot.
		if (GUI.Button(new Rect(this.aspectx * -175f, this.aspecty * -202f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
		{
			this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
			this.gMain.OldState = this.stateManager[this.stateIndex];
			this.stateIndex++;
			this.stateManager[this.stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			this.gMain.GameState = this.stateManager[this.stateIndex];
		}
		GUI.EndGroup();
		GUI.skin = this.MainMenuGuiCoinNum;
		GUIStyle coinStyle = GUI.skin.GetStyle("Label");
		GUI.Label(new Rect(this.aspectx * 786f, this.aspecty * 228f, this.aspectx * 154f, this.aspecty * 33f), coinText);
	}

	/// <summary>
	/// Draws the mode choice under the header: Practice and Haulage toggles, the current mode's
	/// description, Back and Next. Nothing is drawn while bShowNotEnoughtCoinFuel is set.
	/// </summary>
	private void PlayScreenMain_iPad()
	{
		int baseY = (int)(100f * this.aspecty);
		if (!this.bShowNotEnoughtCoinFuel)
		{
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 441f, baseY + this.aspecty * 198f, this.aspectx * 227f, this.aspecty * 164f));
			// Each toggle's result is written straight back into its flag on every pass. The
			// description and the Next branch below read gMain.GameMode, not these flags.
			this.bHaulageSelected = GUI.Toggle(new Rect(this.aspectx * -757f, this.aspecty * -742f, this.aspectx * 1024f, this.aspecty * 1024f), this.bHaulageSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 194f, baseY + this.aspecty * 198f, this.aspectx * 227f, this.aspecty * 164f));
			this.bPracticeSelected = GUI.Toggle(new Rect(this.aspectx * -757f, this.aspecty * -402f, this.aspectx * 1024f, this.aspecty * 1024f), this.bPracticeSelected, string.Empty, this.MenuGuiSkin2.customStyles[1]);
			GUI.EndGroup();
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 80f, baseY + this.aspecty * 416f, this.aspectx * 671f, this.aspecty * 56f), string.Empty);
			GUI.Label(new Rect(this.aspectx * -22f, this.aspecty * -824f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
			GUI.skin = this.MainMenuFont18;
			GUIStyle style = GUI.skin.GetStyle("Label");
			style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			// ModeDescriptor is indexed by gMain.GameMode, so GameMode must be a valid index into
			// it.
			GUI.Label(new Rect(this.aspectx * 110f, 0f, this.aspectx * 471f, this.aspecty * 56f), this.gMain.ModeDescriptor[this.gMain.GameMode]);
			GUI.EndGroup();
			GUI.skin = this.MainMenuFont18;
			// Back performs the same pop as the coin shop's Back: it saves the current entry in
			// OldState, then steps stateIndex down one.
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 57f, baseY + this.aspecty * 416f, this.aspectx * 121f, this.aspecty * 55f));
			if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -344f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
			{
				this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
				this.gMain.OldState = this.stateManager[this.stateIndex];
				this.stateIndex--;
				this.gMain.GameState = this.stateManager[this.stateIndex];
			}
			style = GUI.skin.GetStyle("Label");
			style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, this.aspecty * 0f, this.aspectx * 121f, this.aspecty * 55f), "Back");
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			GUI.BeginGroup(new Rect(this.guioffsetx + this.aspectx * 683f, baseY + this.aspecty * 416f, this.aspectx * 121f, this.aspecty * 55f));
			if (GUI.Button(new Rect(this.aspectx * -38f, this.aspecty * -344f, this.aspectx * 1024f, this.aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
			{
				this.ButtonSound.PlayOneShot(this.ButtonSound.clip);
				// Practice skips level selection: ResumeGame runs before GARAGE is pushed.
				// bIntersitialShowed is set whether or not an interstitial is requested below.
				if (this.gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
				{
					this.gMain.ResumeGame();
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.GARAGE;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					FlurryAndroid.logEvent("practice_click", false);
					this.gMain.bIntersitialShowed = true;
					// The Chartboost interstitial is requested only while both bCoinBuyed and
					// bShowed are false, and bShowed is raised right after the request, so later
					// practice starts skip it.
					if (!this.gMain.bCoinBuyed && !this.gMain.bShowed)
					{
						TSLogger.DEBUG("[CHARTBOOST]", "PlayScreenMain_iPad");
						ChartBoostAndroid.showInterstitial(null);
						this.gMain.bShowed = true;
					}
				}
				else
				{
					// Any other mode pushes LEVELSELECT and logs delivery_click, with control_mode
					// "Tilt" when bEnableAccelerator is on and "Normal" otherwise.
					this.gMain.OldState = this.stateManager[this.stateIndex];
					this.stateIndex++;
					this.stateManager[this.stateIndex] = (int)GameMain.GameStates.LEVELSELECT;
					this.gMain.GameState = this.stateManager[this.stateIndex];
					Dictionary<string, string> controlParams = new Dictionary<string, string>();
					if (this.gMain.bEnableAccelerator)
					{
						controlParams.Add("control_mode", "Tilt");
					}
					else
					{
						controlParams.Add("control_mode", "Normal");
					}
					FlurryAndroid.logEvent("delivery_click", controlParams, false);
				}
			}
			style = GUI.skin.GetStyle("Label");
			style.normal.textColor = new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue);
			GUI.Label(new Rect(0f, this.aspecty * 0f, this.aspectx * 121f, this.aspecty * 55f), "Next");
			GUI.EndGroup();
			GUI.skin = this.GarageMenuFontSkin20;
			style = GUI.skin.GetStyle("Label");
			// Mode names use a yellow-green tint on GarageMenuFontSkin20, replacing the yellow
			// just set for Next. Each name above a toggle comes from GameModeNames, indexed by the
			// mode enum.
			style.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			style.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(this.guioffsetx + this.aspectx * 254f, baseY + this.aspecty * 171f, this.aspectx * 100f, this.aspecty * 32f), this.gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
			GUI.skin = this.GarageMenuFontSkin20;
			style = GUI.skin.GetStyle("Label");
			style.normal.textColor = new Color32(238, 251, 66, byte.MaxValue);
			style.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(this.guioffsetx + this.aspectx * 502f, baseY + this.aspecty * 171f, this.aspectx * 100f, this.aspecty * 32f), this.gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
		}
	}
}
