/*
 * Draws three menu screens with Unity's immediate-mode GUI: a coin shop offering six coin packs, a
 * header showing the coin balance with a button into the shop, and a panel for choosing a game
 * mode with Back and Next buttons. Every widget sits in a fixed reference layout that is scaled by
 * aspectx and aspecty and shifted right by guioffsetx. Navigation uses a shared stack:
 * stateManager holds GameState values and stateIndex points at the current one. Each move stores
 * the state being left in gMain.OldState before setting gMain.GameState, and each pack button
 * passes a product id string to gMain.DisplayIABData.
 */
using UnityEngine;

public partial class GuiMain : MonoBehaviour {
	/// <summary>
	/// Draws the shop in a fixed order: the balance header, six packs in two rows of three columns
	/// at x 210, 378 and 546, a banner, a decorative image, and the Back button.
	/// </summary>
	public void CoinshopMenu() {
		// The custom format "0,0" groups thousands and keeps at least two digits. For example,
		// 1234567 becomes "1,234,567" with the current culture's separator, and 7 becomes "07".
		string coinText = string.Format("{0:0,0}", gMain.CoinNum);
		// Groups clip their contents. The 1024-by-1024 label is drawn at a negative offset so that
		// only the region of the style's texture under the group rectangle shows. The offset picks
		// which part of the shared image appears.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 54f, aspecty * (75f - guiOffsety), aspectx * 242f, aspecty * 104f));
		GUI.Label(new Rect(aspectx * -767f, aspecty * -192f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 329f, aspecty * (97f - guiOffsety), aspectx * 393f, aspecty * 42f), string.Empty);
		GUI.Label(new Rect(aspectx * -372f, aspecty * -74f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[0]);
		// GUI.skin is global. Each assignment changes the look of every later GUI call that does
		// not pass an explicit style, so the skin is set again before each text block.
		GUI.skin = GarageMenuFontSkin10;
		// GetStyle returns the style object held by the skin, so changing its colour or alignment
		// persists on that skin across later draws and frames. That is why each block sets the
		// colour again rather than relying on defaults.
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		GUI.Label(new Rect(0f, -2f, aspectx * 393f, aspecty * 30f), "Farm Coins");
		GUI.skin = GarageMenuFontSkin24;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		GUI.Label(new Rect(0f, aspecty * 12f, aspectx * 393f, aspecty * 42f), coinText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		// The coin amounts and bonus texts are fixed literals and are not computed from any data.
		// Each price label sits 30 units above its pack group at the same x.
		GUI.Label(new Rect(guioffsetx + aspectx * 210f, aspecty * 167f, aspectx * 156f, aspecty * 40f), "15,000");
		// The first pack has no bonus.
		string bonusText = "no bonus";
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 210f, aspecty * 197f, aspectx * 156f, aspecty * 72f));
		// The button is an atlas region clipped by its group, like the labels. GUI.Button returns
		// true only in the frame of the click, so the sound and the purchase call run once per
		// click.
		if (GUI.Button(new Rect(aspectx * -35f, aspecty * -444f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Each pack passes its own product id string. The six buttons differ only in the id,
			// their position and the atlas offset.
			gMain.DisplayIABData("farm2_coins_aa");
		}
		GUI.skin = GarageMenuFontSkin10;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 49f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		// The second column repeats the first pack's sequence: price label, clipped button group,
		// then bonus label inside the group.
		GUI.Label(new Rect(guioffsetx + aspectx * 378f, aspecty * 167f, aspectx * 156f, aspecty * 40f), "40,000");
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 378f, aspecty * 197f, aspectx * 156f, aspecty * 72f));
		if (GUI.Button(new Rect(aspectx * -37f, aspecty * -532f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.DisplayIABData("farm2_coins_b");
		}
		GUI.skin = GarageMenuFontSkin10;
		// bonusText is reused for each pack's bonus line. The value 33 renders as "33% bonus".
		bonusText = string.Format("{0}% bonus", 33);
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 49f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(guioffsetx + aspectx * 546f, aspecty * 167f, aspectx * 156f, aspecty * 40f), "90,000");
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 546f, aspecty * 197f, aspectx * 156f, aspecty * 72f));
		if (GUI.Button(new Rect(aspectx * -35f, aspecty * -619f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.DisplayIABData("farm2_coins_c");
		}
		GUI.skin = GarageMenuFontSkin10;
		// The same format gives "100% bonus". Later packs give 233, 470 and 1400 the same way.
		bonusText = string.Format("{0}% bonus", 100);
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 49f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		// The second row moves down to y 268 for prices and about 296 for groups. Group heights
		// and bonus label y vary by a few units to match the art.
		GUI.Label(new Rect(guioffsetx + aspectx * 210f, aspecty * 268f, aspectx * 156f, aspecty * 40f), "250,000");
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 210f, aspecty * 296f, aspectx * 156f, aspecty * 73f));
		if (GUI.Button(new Rect(aspectx * -37f, aspecty * -708f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.DisplayIABData("farm2_coins_d");
		}
		GUI.skin = GarageMenuFontSkin10;
		bonusText = string.Format("{0}% bonus", 233);
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 50f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(guioffsetx + aspectx * 378f, aspecty * 268f, aspectx * 156f, aspecty * 40f), "600,000");
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 378f, aspecty * 295f, aspectx * 155f, aspecty * 75f));
		if (GUI.Button(new Rect(aspectx * -36f, aspecty * -796f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.DisplayIABData("farm2_coins_e");
		}
		GUI.skin = GarageMenuFontSkin10;
		bonusText = string.Format("{0}% bonus", 470);
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 52f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(guioffsetx + aspectx * 546f, aspecty * 268f, aspectx * 156f, aspecty * 40f), "2,250,000");
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 546f, aspecty * 295f, aspectx * 156f, aspecty * 78f));
		if (GUI.Button(new Rect(aspectx * -38f, aspecty * -887f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.DisplayIABData("farm2_coins_f");
		}
		GUI.skin = GarageMenuFontSkin10;
		bonusText = string.Format("{0}% bonus", 1400);
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(aspectx * 55f, aspecty * 52f, aspectx * 98f, aspecty * 26f), bonusText);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 268f, aspecty * 393f, aspectx * 393f, aspecty * 42f), string.Empty);
		GUI.Label(new Rect(aspectx * -372f, aspecty * -74f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.skin = GarageMenuFontSkin24;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(0, 255, 252, 255);
		GUI.Label(new Rect(0f, aspecty * 5f, aspectx * 393f, aspecty * 42f), "MORE COINS MORE FUN! :)");
		GUI.EndGroup();
		// This group draws image only and has no input.
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 690f, aspecty * 330f, aspectx * 70f, aspecty * 71f), string.Empty);
		GUI.Label(new Rect(aspectx * -384f, aspecty * -442f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.EndGroup();
		// The Back button draws with an explicit style, so this skin only affects the "Back" text
		// drawn after it.
		GUI.skin = GarageMenuFontSkin20;
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57f, aspecty * 406f, aspectx * 121f, aspecty * 55f));
		if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Pops the navigation stack: it records the current state, steps the index back and
			// returns to the state stored there. The entry above stays in the array until the next
			// push overwrites it.
			gMain.OldState = this.stateManager[this.stateIndex];
			this.stateIndex--;
			gMain.GameState = this.stateManager[this.stateIndex];
		}
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(0, 0, 0, 255);
		// The text is drawn after the button in the same group, so it appears on top of the button
		// image.
		GUI.Label(new Rect(0f, aspecty * 5f, aspectx * 121f, aspecty * 55f), "Back");
		GUI.EndGroup();
	}
	/// <summary>
	/// Draws the coin balance header like the shop does. The left panel uses MenuGuiSkin2's atlas,
	/// and a top-right button opens the shop.
	/// </summary>
	private void PlayScreenDefault() {
		string coinText = string.Format("{0:0,0}", gMain.CoinNum);
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 54f, aspecty * (75f - guiOffsety), aspectx * 242f, aspecty * 99f));
		GUI.Label(new Rect(aspectx * -310f, aspecty * -692f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 329f, aspecty * (97f - guiOffsety), aspectx * 393f, aspecty * 42f), string.Empty);
		GUI.Label(new Rect(aspectx * -372f, aspecty * -74f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[0]);
		GUI.skin = GarageMenuFontSkin10;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		GUI.Label(new Rect(0f, -2f, aspectx * 393f, aspecty * 30f), "Farm Coins");
		GUI.skin = GarageMenuFontSkin24;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		GUI.Label(new Rect(0f, aspecty * 12f, aspectx * 393f, aspecty * 42f), coinText);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 670f, aspecty * 65f, aspectx * 146f, aspecty * 130f));
		// The button group spans 146 by 130 units, which sets the clickable area at the top right.
		if (GUI.Button(new Rect(aspectx * -169f, aspecty * -194f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];
			// Pushes onto the stack: the index moves up, and that slot is overwritten with
			// BUYSTATE before becoming the game state. A later Back pop then returns to the screen
			// stored below it.
			this.stateIndex++;
			this.stateManager[this.stateIndex] = (int)GameMain.GameStates.BUYSTATE;
			gMain.GameState = this.stateManager[this.stateIndex];
		}
		GUI.EndGroup();
	}
	/// <summary>
	/// Draws two mode tiles, a description bar for the current mode, mode titles, and Back and Next
	/// buttons. Next chooses the following screen from gMain.GameMode.
	/// </summary>
	private void PlayScreenMain() {
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 441f, aspecty * 198f, aspectx * 227f, aspecty * 164f));
		// Each tile is a toggle whose result is written straight back into its flag every frame.
		// The two flags are independent here, and neither one sets GameMode in this method.
		bHaulageSelected = GUI.Toggle(new Rect(aspectx * -757f, aspecty * -742f, aspectx * 1024f, aspecty * 1024f), bHaulageSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 194f, aspecty * 198f, aspectx * 227f, aspecty * 164f));
		bPracticeSelected = GUI.Toggle(new Rect(aspectx * -757f, aspecty * -402f, aspectx * 1024f, aspecty * 1024f), bPracticeSelected, string.Empty, MenuGuiSkin2.customStyles[1]);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 80f, aspecty * 406f, aspectx * 671f, aspecty * 56f), string.Empty);
		GUI.Label(new Rect(aspectx * -22f, aspecty * -824f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin2.customStyles[0]);
		GUI.skin = GarageMenuFontSkin10;
		GUIStyle labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(255, 255, 255, 255);
		// The description text comes from ModeDescriptor indexed by the current GameMode, so
		// GameMode must be a valid index into that array.
		GUI.Label(new Rect(aspectx * 110f, 0f, aspectx * 471f, aspecty * 56f), gMain.ModeDescriptor[gMain.GameMode]);
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57f, aspecty * 406f, aspectx * 121f, aspecty * 55f));
		if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = this.stateManager[this.stateIndex];
			this.stateIndex--;
			gMain.GameState = this.stateManager[this.stateIndex];
		}
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(0, 0, 0, 255);
		GUI.Label(new Rect(0f, aspecty * 5f, aspectx * 121f, aspecty * 55f), "Back");
		GUI.EndGroup();
		GUI.skin = GarageMenuFontSkin20;
		GUI.BeginGroup(new Rect(guioffsetx + aspectx * 683f, aspecty * 406f, aspectx * 121f, aspecty * 55f));
		// Next uses the same button art and offset as Back, drawn 626 units further right.
		if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Practice mode calls ResumeGame and then pushes GARAGE. Every other mode pushes
			// LEVELSELECT. Both branches record OldState before the push in the same way.
			if (gMain.GameMode == (int)GameMain.GameModeNum.PRACTICE)
			{
				gMain.ResumeGame();
				gMain.OldState = stateManager[stateIndex];
				this.stateIndex++;
				this.stateManager[this.stateIndex] = (int)GameMain.GameStates.GARAGE;
				gMain.GameState = this.stateManager[this.stateIndex];
			}
			else
			{
				gMain.OldState = stateManager[stateIndex];
				this.stateIndex++;
				this.stateManager[this.stateIndex] = (int)GameMain.GameStates.LEVELSELECT;
				gMain.GameState = this.stateManager[this.stateIndex];
			}
		}
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(0, 0, 0, 255);
		GUI.Label(new Rect(0f, aspecty * 5f, aspectx * 121f, aspecty * 55f), "Next");
		GUI.EndGroup();
		// The skin and colour are set again before each title, and the titles are drawn last, over
		// the toggle tiles. The PRACTICE and HAULAGE names are looked up by their enum values in
		// GameModeNames.
		GUI.skin = MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(guioffsetx + aspectx * 254f, aspecty * 171f, aspectx * 100f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.PRACTICE]);
		GUI.skin = MainMenuFont16;
		labelStyle = GUI.skin.GetStyle("Label");
		labelStyle.normal.textColor = new Color32(238, 251, 66, 255);
		labelStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(guioffsetx + aspectx * 502f, aspecty * 171f, aspectx * 100f, aspecty * 32f), gMain.GameModeNames[(int)GameMain.GameModeNum.HAULAGE]);
	}
}
