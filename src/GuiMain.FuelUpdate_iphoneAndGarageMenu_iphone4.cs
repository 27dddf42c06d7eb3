/*
 * Draws three immediate-mode GUI screens for this partial class: a popup offering unlimited fuel
 * for coins, a one-time notice about tilt steering, and the garage screen for browsing, buying and
 * choosing tractors. Each method runs on every GUI pass, so a button is drawn and checked for
 * clicks in the same call, and effects persist only through fields shared with the rest of the
 * class and the gMain object. Screen navigation works as a stack: stateManager holds state values
 * and stateIndex points at the top, and each move saves the old top in gMain.OldState, pushes by
 * incrementing or pops by decrementing, then copies the new top into gMain.GameState. Popups are
 * driven by boolean flags that the buttons here set or clear. Positions are design coordinates
 * multiplied by aspectx and aspecty and shifted by guioffsetx.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GuiMain : MonoBehaviour {

    #region NOT ENOUGHT COIN
    /// <summary>
    /// Shows one of two panels, chosen by bFuelNotEnoughCoins: the offer with BUY and LATER, or the
    /// shortage message with BUY COINS and LATER. It never reads bShowNotEnoughtCoinFuel, only
    /// clears it, so the caller decides whether to draw the popup at all.
    /// </summary>
    private void ShowNotEnoughtCoinFuel_iphone() {
        // These pixel shifts are added outside the aspect terms, so they are not scaled with the
        // screen.
        int offsetX = -50;
        int offsetY = 90;

        // The group is 397 by 207 design units and clips the 1024-square background label inside
        // it, so only the top-left part of that style's image is shown.
        GUI.BeginGroup(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
        GUI.skin = GarageMenuFontSkin10;
        GUIStyle labelSkin = GUI.skin.GetStyle("Label");
        // GetStyle returns the skin's own GUIStyle object, so setting textColor changes every
        // later label drawn with this skin; that is why the color is set again before each label
        // below.
        labelSkin.normal.textColor = new Color32(255, 255, 255, 255);
        GUI.Label(new Rect(0, 0, aspectx * 397, aspecty * 500), "A game by\nQuaderio Productions Ltd");
        GUI.EndGroup();

        GUI.skin = MainMenuFont10;

        labelSkin = GUI.skin.GetStyle("Label");
        
        if (bFuelNotEnoughCoins == false) {
            GUI.skin = MainMenuFont10;
            labelSkin = GUI.skin.GetStyle("Label");
            // Yellow is used for the title only; the next label sets the shared style back to
            // white.
            labelSkin.normal.textColor = new Color32(238, 251, 66, 255);
            GUI.Label(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 120, aspectx * 390, aspecty * 140), "Unlimited Fuel");

            GUI.skin = MainMenuFont10;
            labelSkin = GUI.skin.GetStyle("Label");
            labelSkin.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 200, aspectx * 390, aspecty * 140), "Would you like to buy unlimited fuel option for\n 25.000 coins?\n No more empty gas tank!");
            
            GUI.skin = MainMenuFont10;
            labelSkin = GUI.skin.GetStyle("Label");
            // GUI.Button returns true only on the pass where the click completes, so the purchase
            // logic runs once per click.
            if (GUI.Button(new Rect(offsetX + guioffsetx + aspectx * 602, offsetY + aspecty * 340, aspectx * 100, aspecty * 30), "BUY", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                FlurryAndroid.logEvent("unlimited_fuel_purchase_click", false);
                // A strict less-than test, so exactly 25000 coins is enough and leaves a balance
                // of 0. With 24999 coins only the flag is set, and the next pass draws the
                // shortage panel instead of the offer.
                if (gMain.CoinNum < 25000) {
                    bFuelNotEnoughCoins = true;
                } else {
                    // Coins are spent, both flags cleared and gMain.bUnlimitedFuel set; the second
                    // analytics event is logged only on this success path, after the click event
                    // above.
                    gMain.SpendTapPoints(25000);
                    bShowNotEnoughtCoinFuel = false;
                    bFuelNotEnoughCoins = false;
                    gMain.bUnlimitedFuel = true;

                    FlurryAndroid.logEvent("unlimited_fuel_purchased", false);
                }
            }
            // LATER also clears bFuelNotEnoughCoins, so the next opening starts on the offer
            // panel.
            if (GUI.Button(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 340, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bShowNotEnoughtCoinFuel = false;
                bFuelNotEnoughCoins = false;
            }
        } else {
            GUI.skin = MainMenuFont10;
            labelSkin = GUI.skin.GetStyle("Label");
            labelSkin.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 180, aspectx * 390, aspecty * 140), "Oooops! \n\nYou need more coins to buy the Unlimited Fuel!");
            GUI.skin = GarageMenuFontSkin10;
            labelSkin = GUI.skin.GetStyle("Label");
            if (GUI.Button(new Rect(offsetX + guioffsetx + aspectx * 572, offsetY + aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // Pushes BUYSTATE: for example, with stateIndex 1 the current state is saved as
                // OldState, the index becomes 2, BUYSTATE is written there and mirrored into
                // gMain.GameState. Both flags are then cleared, closing the popup.
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
                bFuelNotEnoughCoins = false;
                bShowNotEnoughtCoinFuel = false;
            }
            if (GUI.Button(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bFuelNotEnoughCoins = false;
                bShowNotEnoughtCoinFuel = false;
            }
        }
    }
    #endregion

    /// <summary>
    /// Once gMain.bUpdateScreenShowed is true, every call only clears bShowNewUpdate and draws
    /// nothing; until OK is pressed the notice is drawn on every pass.
    /// </summary>
    public void ShowUpdateScreen_iphone() {
        if (gMain.bUpdateScreenShowed == true) {
            bShowNewUpdate = false;
            return;
        }

        // Smaller shifts than the fuel popup, so this panel sits 25 pixels right and 45 pixels
        // higher than that one.
        int offsetX = -25;
        int offsetY = 45;

        GUI.BeginGroup(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 163, aspectx * 397, aspecty * 207));
        GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);

        GUI.skin = MainMenuFont10;
        GUIStyle labelSkin = GUI.skin.GetStyle("Label");
        labelSkin.normal.textColor = new Color32(255, 255, 255, 255);
        GUI.Label(new Rect(0, 0, aspectx * 397, aspecty * 500), "A game by\nQuaderio Productions Ltd");
        GUI.EndGroup();

        GUI.skin = MainMenuFont10;
        
        labelSkin = GUI.skin.GetStyle("Label");

        GUI.skin = MainMenuFont10;
        labelSkin = GUI.skin.GetStyle("Label");
        labelSkin.normal.textColor = new Color32(255, 255, 255, 255);
        GUI.Label(new Rect(offsetX + guioffsetx + aspectx * 290, offsetY + aspecty * 180, aspectx * 390, aspecty * 140), "TILT STEERING\nNew steering control at the Options screen!\nTilt steering:\n Tilt your device to steer.\nTry it!");
        
        GUI.skin = GarageMenuFontSkin10;
        labelSkin = GUI.skin.GetStyle("Label");
        if (GUI.Button(new Rect(offsetX + guioffsetx + aspectx * 445, offsetY + aspecty * 330, aspectx * 100, aspecty * 30), "OK", MenuGuiSkin2.customStyles[2])) {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            bShowNewUpdate = false;
            // Setting the gMain flag is what keeps the early return above taking effect on later
            // calls.
            gMain.bUpdateScreenShowed = true;
        }
    }
    
    /// <summary>
    /// Reads currentCar and currentTractorAttribute, which are kept outside this method, and draws
    /// the header, coin count, stats, price, buttons and finally the not-enough-coins popup. Prev,
    /// Next and Back are still drawn while bNotEnoughtCoin is true but do nothing when clicked.
    /// </summary>
    public void GarageMenu_iphone4()
    {
        // This local shadows the field of the same name: the local (90 design units scaled, e.g.
        // 180 when aspecty is 2) places the stats bar, buttons and popup, while the header groups
        // below read this.guiOffsety explicitly.
        int guiOffsety = (int)(90 * aspecty);

        // Cars are indexed 0 to 4; Next is hidden at 4 and Prev at 0, so these buttons never ask
        // to move past either end.
        if (currentCar == 4) {
            bEnableNextButton = false;
        } else {
            bEnableNextButton = true;
        }

        if (currentCar == 0) {
            bEnablePrewButton = false;
        } else {
            bEnablePrewButton = true;
        }
        #region LOGO
        // The custom format "0,0" groups thousands and pads to at least two digits, so 25000
        // becomes "25,000" in a culture using commas and 5 becomes "05".
        string str_CoinNum = string.Format("{0:0,0}", gMain.CoinNum);
        GUIStyle logoSkin;
        // When DeviceID is 5, horizontal positions of the shadow, logo, shop group and coin label
        // use aspectx_iphone5 instead of aspectx; the sizes of the groups and the coin label use
        // aspectx in both branches.
        if (DeviceID == 5) {
            #region IPHONE 5
            GUI.skin = MainMenuShadow;
            logoSkin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx_iphone5 * 0, aspecty * 100, aspectx_iphone5 * 1024, aspecty * 220), string.Empty);

            GUI.skin = MainMenuLogo;
            logoSkin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx_iphone5 * 256, aspecty * 100, aspectx_iphone5 * 512, aspecty * 220), string.Empty);

            // The group acts as a window on a 1024-square image: drawing the label at (-697, -438)
            // shows only the 315 by 142 region starting at (697, 438). Every panel and image
            // button below uses this same clipping pattern.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * (256 + 19), guiYoffset + aspecty * (72 - this.guiOffsety + 3), aspectx * 315, aspecty * 142));
            GUI.Label(new Rect(aspectx * -697, aspecty * -438, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);
            GUI.EndGroup();

            // The shop button pushes BUYSTATE the same way as the fuel popup; only the other
            // device branch also logs an analytics event on click.
            GUI.BeginGroup(new Rect(aspectx_iphone5 * (720 + 56 + 27), aspecty * 122, aspectx * 136, aspecty * 202));
            if (GUI.Button(new Rect(aspectx * -175, aspecty * -202, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
            }
            GUI.EndGroup();

            GUI.skin = MainMenuGuiCoinNum;
            GUIStyle coin100Skin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx_iphone5 * (733 + 53), aspecty * 228, aspectx * 154, aspecty * 33), str_CoinNum);

            #endregion
        } else {
            #region 3GS, 4 RETINA
            GUI.skin = MainMenuShadow;
            logoSkin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx * 0, aspecty * 100, aspectx * 1024, aspecty * 220), string.Empty);

            GUI.skin = MainMenuLogo;
            logoSkin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx * 256, aspecty * 100, aspectx * 512, aspecty * 220), string.Empty);

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * (256 + 19), guiYoffset + aspecty * (72 - this.guiOffsety + 3), aspectx * 315, aspecty * 142));
            GUI.Label(new Rect(aspectx * -697, aspecty * -438, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);
            GUI.EndGroup();

            GUI.BeginGroup(new Rect(aspectx * (720 + 56 + 27), aspecty * 122, aspectx * 136, aspecty * 202));
            if (GUI.Button(new Rect(aspectx * -175, aspecty * -202, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];

                FlurryAndroid.logEvent("main_buycoin_click", false);
            }
            GUI.EndGroup();

            GUI.skin = MainMenuGuiCoinNum;
            GUIStyle coin100Skin = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx * (733 + 53), aspecty * 228, aspectx * 154, aspecty * 33), str_CoinNum);
            #endregion
        }

        #endregion

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 0, guiYoffset + aspecty * 195, aspectx * 186, aspecty * 42));
        GUI.Label(new Rect(aspectx * -554, aspecty * -136, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin20;
        GUIStyle infoSkin = GUI.skin.GetStyle("Label");
        infoSkin.normal.textColor = new Color32(255, 255, 255, 255);
        // Right alignment keeps the type name against the right edge of the 176-unit label.
        infoSkin.alignment = TextAnchor.MiddleRight;
        GUI.Label(new Rect(aspectx * 0, aspecty * 5, aspectx * 176, aspecty * 42), currentTractorAttribute.sType);
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 184, guiOffsety + aspecty * 422, aspectx * 517, aspecty * 43));
        GUI.Label(new Rect(aspectx * -374, aspecty * -12, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);
        GUI.skin = MainMenuFont16;
        GUIStyle Speed = GUI.skin.GetStyle("Label");
        Speed.normal.textColor = new Color32(255, 255, 255, 255);
        Speed.alignment = TextAnchor.MiddleCenter;
        // For example, an iMaxSpeed of 40 gives "Speed: 40km/h".
        string str_Speed = string.Format("{0}{1}", "Speed: ", currentTractorAttribute.iMaxSpeed) + "km/h";
        GUI.Label(new Rect(aspectx * 2, aspecty * 0, aspectx * 186, aspecty * 43), str_Speed);

        // Speed, fuelinTank and power are the same Label style of MainMenuFont16, so the yellow
        // set here is reset to white right after the fuel label is drawn, before the power label.
        GUIStyle fuelinTank = GUI.skin.GetStyle("Label");
        fuelinTank.normal.textColor = new Color32(238, 251, 66, 255);
        fuelinTank.alignment = TextAnchor.MiddleCenter;
        string sFuelInTank = string.Format("{0}{1}", "Fuel in tank: ", currentTractorAttribute.iMaxFuel);
        GUI.Label(new Rect(aspectx * 170, aspecty * 0, aspectx * 186, aspecty * 43), sFuelInTank);
        fuelinTank.normal.textColor = new Color32(255, 255, 255, 255);

        GUIStyle power = GUI.skin.GetStyle("Label");
        power.alignment = TextAnchor.MiddleCenter;
        string str_Power = string.Format("{0}{1} hp", "Power: ", currentTractorAttribute.iMaxPower);
        GUI.Label(new Rect(aspectx * 330, aspecty * 0, aspectx * 186, aspecty * 43), str_Power);
        power.alignment = TextAnchor.MiddleCenter;

        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 706, guiYoffset + aspecty * 195, aspectx * 150, aspecty * 42));

        GUI.Label(new Rect(aspectx * -371, aspecty * -136, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin20;
        GUIStyle priceSkin = GUI.skin.GetStyle("Label");
        priceSkin.alignment = TextAnchor.MiddleLeft;
        // With the same "0,0" format a price of 0 would read "00", so it is replaced by dashes.
        string str_Price = string.Format("{0:0,0}", currentTractorAttribute.iPrice);
        if (currentTractorAttribute.iPrice == 0) {
            str_Price = " --- ";
        }

        GUI.Label(new Rect(aspectx * 1, aspecty * 5, aspectx * 150, aspecty * 42), str_Price);
        // Alignment goes back to centered after drawing, because the style is shared by anything
        // else drawn with this skin.
        priceSkin.alignment = TextAnchor.MiddleCenter;
        GUI.EndGroup();

        #region GARAGE MENU BUTTONS

        if (bEnablePrewButton == true) {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, guiOffsety + aspecty * 295, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -339, aspecty * -213, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // While the popup is open the click sound plays but the car does not change.
                if (bNotEnoughtCoin == false) {
                    PrevCar();
                }
            }
            GUI.EndGroup();
        }
        if (bEnableNextButton == true) {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, guiOffsety + aspecty * 295, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -478, aspecty * -213, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                if (bNotEnoughtCoin == false) {
                    NextCar();
                }
            }
            GUI.EndGroup();
        }
        // Reads the state below the top of the stack, so stateIndex must be at least 1 here. The
        // select button appears only when that state is not MAINMENU and the shown tractor is
        // owned.
        if (stateManager[stateIndex - 1] != (int)GameMain.GameStates.MAINMENU && gMain.buyedTractor[currentCar] == 1) {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, guiOffsety + aspecty * 416, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // SelectedCar must be set before InitNewCar, which is passed gMain.SelectedCar.
                // The game is then restarted, TURNDATA pushed onto the state stack and the Player
                // object activated.
                gMain.SelectedCar = currentCar;
                if (gMain.buyedTractor[currentCar] == 1) {
                    gMain.ShowIngameMenu(true);
                    gMain.InitNewCar(gMain.SelectedCar);
                    gMain.Restart();

                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                    gMain.GameState = stateManager[stateIndex];

                    Player.SetActiveRecursively(true);

                    // Tractor names in analytics are 1-based: currentCar 0 is reported as
                    // "Traktor1".
                    string sTraktor = string.Format("{0}{1}", "Traktor", currentCar + 1);
                    Dictionary<string, string> articleParams = new Dictionary<string, string>();
                    articleParams.Add("Traktor", sTraktor);
                    FlurryAndroid.logEvent("garage_practice_started", articleParams, false);
                }
                else if (bNotEnoughtCoin == false) {
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex--;
                    gMain.GameState = stateManager[stateIndex];
                }
            }
            GUIStyle label = GUI.skin.GetStyle("Label");
            label.normal.textColor = new Color32(255, 255, 000, 255);
            GUI.Label(new Rect(aspectx * 0, aspectx * -1, aspectx * 121, aspecty * 55), "Next");
            GUI.EndGroup();
        }
        // Occupies the same slot as the select button; because ownership is 0 or 1, at most one of
        // the two is drawn for a given car.
        if (gMain.buyedTractor[currentCar] == 0) {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, guiOffsety + aspecty * 416, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(new Rect(aspectx * -618, aspecty * -213, aspectx * 1024, aspecty * 1024)), string.Empty, MenuGuiSkin.customStyles[1])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);

                string sTraktor = string.Format("{0}{1}", "Traktor", currentCar + 1);
                Dictionary<string, string> articleParams = new Dictionary<string, string>();
                articleParams.Add("Traktor", sTraktor);
                FlurryAndroid.logEvent("garage_buytractor_click", articleParams, false);

                // A greater-or-equal test, so an exact balance buys the tractor. Once buyedTractor
                // is 1 this button disappears on the next pass and the select button can take its
                // place.
                if (gMain.CoinNum >= currentTractorAttribute.iPrice) {
                    gMain.SpendTapPoints(currentTractorAttribute.iPrice);
                    gMain.buyedTractor[currentCar] = 1;

                    FlurryAndroid.logEvent("garage_buytractor_purchased", articleParams, false);
                } else {
                    // The purchase is not attempted; the flag makes the popup at the end of this
                    // method appear and blocks Prev, Next and Back.
                    bNotEnoughtCoin = true;
                }
            }
            GUIStyle label = GUI.skin.GetStyle("Label");
            label.normal.textColor = new Color32(255, 255, 000, 255);
            GUI.Label(new Rect(aspectx * 0, aspectx * -1, aspectx * 121, aspecty * 55), "Buy");
            GUI.EndGroup();
        }
        // Back resumes the game and pops one state, returning to whatever stateManager holds below
        // the garage.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, guiOffsety + aspecty * 416, aspectx * 121, aspecty * 55));
        if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin.customStyles[1])) {
            ButtonSound.PlayOneShot(ButtonSound.clip);

            if (bNotEnoughtCoin == false) {
                gMain.ResumeGame();
                gMain.OldState = stateManager[stateIndex];
                stateIndex--;
                gMain.GameState = stateManager[stateIndex];
            }
        }

        // GUI.skin is whatever the last branch above set, so this label takes that skin's Label
        // style and turns its text yellow.
        GUIStyle backLabel = GUI.skin.GetStyle("Label");
        backLabel.normal.textColor = new Color32(255, 255, 000, 255);
        GUI.Label(new Rect(aspectx * 0, aspecty * -1, aspectx * 121, aspecty * 55), "Back");
        GUI.EndGroup();

        #endregion

        #region NOT ENOUGHT COIN

        // Drawn last so it lies over the garage buttons. The panel group uses the local offset, so
        // it moves with the buttons rather than the header.
        if (bNotEnoughtCoin == true) {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, guiOffsety + aspecty * 173, aspectx * 397, aspecty * 207));
            GUI.Label(new Rect(aspectx * 0, aspecty * 0, aspectx * 1024, aspecty * 1024), string.Empty, MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();

            GUI.skin = MainMenuFont18;
            GUIStyle notEnoughtCoinText = GUI.skin.GetStyle("Label");
            string sNotEnoughCoin = "Not enough coins";
            notEnoughtCoinText.normal.textColor = new Color32(255, 255, 255, 255);
            GUI.Label(new Rect(0 + guioffsetx + aspectx * (300 - 10), guiOffsety + aspecty * 169, aspectx * 287, aspecty * 140), sNotEnoughCoin + "\n\n\nOooops! You need more coins to buy these tractor!");

            // BUY COINS pushes BUYSTATE and clears the flag, so the popup is gone when the state
            // stack returns to the garage.
            if (GUI.Button(new Rect(0 + guioffsetx + aspectx * 257, guiOffsety + aspecty * 330, aspectx * 100, aspecty * 30), "BUY COINS", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
                bNotEnoughtCoin = false;
            }
            // LATER only clears the flag, which re-enables Prev, Next and Back on the next pass.
            if (GUI.Button(new Rect(0 + guioffsetx + aspectx * 520, guiOffsety + aspecty * 330, aspectx * 100, aspecty * 30), "LATER", MenuGuiSkin2.customStyles[2])) {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                bNotEnoughtCoin = false;
            }
        }

        #endregion
    }
}
