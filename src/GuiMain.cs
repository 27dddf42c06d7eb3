/*
 * Draws the garage, main menu and options screens with Unity's immediate-mode GUI, so each method
 * runs on every GUI pass and both paints its widgets and reacts to clicks in the same call. Moving
 * between screens goes through a stack of state ids. stateManager holds the entries and stateIndex
 * points at the top. A push increments stateIndex and writes the new state, a pop only decrements
 * it, and after either change gMain.OldState gets the previous top and gMain.GameState the new
 * one. Every layout number is multiplied by aspectx or aspecty, and most x positions are also
 * shifted by guioffsetx.
 */
using UnityEngine;

public partial class GuiMain : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shows the tractor at currentCar with its type, price, speed, fuel and power from
    /// currentTractorAttribute, plus the player's coins. It also draws browse buttons, a coin-shop
    /// button, Buy or Next depending on ownership, and Back. While bNotEnoughtCoin is set, a popup
    /// is drawn last; the browse buttons and Back then ignore clicks, but the shop and Buy buttons
    /// still respond.
    /// </summary>
    public void GarageMenu()
    {
        // currentCar runs from 0 to 6, so Next is hidden on the last tractor and Prev on the
        // first. PrevCar and NextCar can then never step outside that range.
        if (currentCar == 6)
        {
            bEnableNextButton = false;
        }
        else
        {
            bEnableNextButton = true;
        }
        if (currentCar == 0)
        {
            bEnablePrewButton = false;
        }
        else
        {
            bEnablePrewButton = true;
        }
        // The custom format "0,0" has two digit placeholders plus grouping, so 1234 prints as
        // 1,234 with a comma-grouping culture and 5 prints as 05.
        string coinText = string.Format("{0:0,0}", gMain.CoinNum);
        // BeginGroup clips everything inside it to this rectangle, and later rects are relative to
        // the group's corner.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, aspecty * (65 - guiOffsety), aspectx * 242, aspecty * 104));
        // A 1024-square label placed at negative offsets shows only the part of the style's
        // background image that falls inside the group, so one large image supplies each panel.
        GUI.Label(new Rect(aspectx * -767f, aspecty * -315f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 329, aspecty * (87 - guiOffsety), aspectx * 393, aspecty * 42), string.Empty);
        GUI.Label(new Rect(aspectx * -372f, aspecty * -74f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin10;
        GUIStyle style;
        // GetStyle hands back the skin's own Label style, so colour and alignment changes stay on
        // the skin for every later label that uses it. That is why each block sets the colour
        // again before drawing.
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(238, 251, 66, 255);
        GUI.Label(new Rect(0, -2, aspectx * 393, aspecty * 30), "Farm Coins");

        GUI.skin = GarageMenuFontSkin24;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(238, 251, 66, 255);
        GUI.Label(new Rect(0, aspecty * 12, aspectx * 393, aspecty * 42), coinText);
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 0, aspecty * 195, aspectx * 186, aspecty * 42));
        GUI.Label(new Rect(aspectx * -554f, aspecty * -136f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin24;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(255, 255, 255, 255);
        style.alignment = TextAnchor.MiddleCenter;
        // sType is drawn at the group's scale, offset slightly right of the cropped background.
        GUI.Label(new Rect(aspectx * 22, aspecty * 5, aspectx * 186, aspecty * 42), currentTractorAttribute.sType);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 184, aspecty * 426, aspectx * 517, aspecty * 43));
        GUI.Label(new Rect(aspectx * -374f, aspecty * -12f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin10;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(255, 255, 255, 255);
        style.alignment = TextAnchor.MiddleCenter;
        // For an iMaxSpeed of 40 the label reads "Speed: 40km/h".
        string speedText = string.Format("Speed: {0}km/h", currentTractorAttribute.iMaxSpeed);
        GUI.Label(new Rect(aspectx * 2, aspecty * 0, aspectx * 186, aspecty * 43), speedText);
        style = GUI.skin.GetStyle("Label");
        // The fuel figure is drawn yellow on the same style object, and the colour is put back to
        // white before the power label.
        style.normal.textColor = new Color32(238, 251, 66, 255);
        style.alignment = TextAnchor.MiddleCenter;
        string fuelText = string.Format("Fuel in tank: {0}" , currentTractorAttribute.iMaxFuel );
        GUI.Label(new Rect(aspectx * 170, aspecty * 0, aspectx * 186, aspecty * 43), fuelText);
        style.normal.textColor = new Color32(255, 255, 255, 255);
        style.alignment = TextAnchor.MiddleCenter;
        string powerText = string.Format("Power: {0} hp", currentTractorAttribute.iMaxPower);
        GUI.Label(new Rect(aspectx * 330, aspecty * 0, aspectx * 186, aspecty * 43), powerText);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.EndGroup();


        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 706, aspecty * 195, aspectx * 150, aspecty * 42));
        GUI.Label(new Rect(aspectx * -371f, aspecty * -136f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.skin = GarageMenuFontSkin24;
        style = GUI.skin.GetStyle("Label");
        // The price is left-aligned inside its panel, and alignment is restored to MiddleCenter
        // right after, because the change would otherwise stay on the shared skin.
        style.alignment = TextAnchor.MiddleLeft;
        string priceText = string.Format("{0:0,0}", currentTractorAttribute.iPrice);
        GUI.Label(new Rect(aspectx * 1, aspecty * 5, aspectx * 150, aspecty * 42), priceText);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.EndGroup();

        // The browse buttons use the flags set at the top of the method, so a hidden button cannot
        // be clicked at the ends of the range.
        if (bEnablePrewButton == true)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, aspecty * 248, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -339f, aspecty * -213f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // Browsing is blocked while the not-enough-coins popup is open, although the click
                // sound still plays.
                if (bNotEnoughtCoin == false)
                {
                    PrevCar();
                }
            }
            GUI.EndGroup();
        }

        if (bEnableNextButton == true)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, aspecty * 248, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -478f, aspecty * -213f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                if (bNotEnoughtCoin == false)
                {
                    NextCar();
                }
            }
            GUI.EndGroup();

        }

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 670, aspecty * 65, aspectx * 146, aspecty * 130));
        // Opens the coin shop by pushing BUYSTATE onto the state stack.
        if (GUI.Button(new Rect(aspectx * -169f, aspecty * -194f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            // Push order matters: OldState is read from the current top before stateIndex moves.
            // For example, stateIndex 2 becomes 3, and slot 3 is overwritten with BUYSTATE.
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex + 1;
            stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
            gMain.GameState = stateManager[stateIndex];
        }
        GUI.EndGroup();

        // Next appears only for an owned tractor and only when the state below the garage is not
        // MAINMENU. A garage pushed from the main menu therefore allows browsing and buying but
        // not starting. Reading stateIndex - 1 requires stateIndex to be at least 1.
        if ((stateManager[stateIndex - 1] != (int)GameMain.GameStates.MAINMENU) && (gMain.buyedTractor[currentCar] == 1))
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, aspecty * 406, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // SelectedCar is stored before the start sequence, which passes it to InitNewCar.
                gMain.SelectedCar = currentCar;
                if (gMain.buyedTractor[currentCar] == 1)
                {
                    // Starting play shows the in-game menu, builds the chosen tractor, restarts,
                    // and then pushes TURNDATA.
                    gMain.ShowIngameMenu(true);
                    gMain.InitNewCar(gMain.SelectedCar);
                    gMain.Restart();
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex = stateIndex + 1;
                    stateManager[stateIndex] = (int)GameMain.GameStates.TURNDATA;
                    gMain.GameState = stateManager[stateIndex];
                    // The Player object and its children are activated only once the new state has
                    // been set.
                    Player.SetActiveRecursively(true);
                }
                else
                {
                    if (bNotEnoughtCoin == false)
                    {
                        gMain.OldState = stateManager[stateIndex];
                        stateIndex = stateIndex - 1;
                        gMain.GameState = stateManager[stateIndex];
                    }
                }
            }
            // Labels drawn after the button in the same group sit on top of its image, giving the
            // button its caption.
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(0, 0, 0, 255);
            GUI.Label(new Rect(0, aspectx * 5, aspectx * 121, aspecty * 55), "Next");
            GUI.EndGroup();
        }

        // Buy uses the same rectangle as Next. An unowned tractor gets Buy in that slot, and once
        // the tractor is marked as owned the check above shows Next on the next pass.
        if (gMain.buyedTractor[currentCar] == 0)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 684, aspecty * 406, aspectx * 121, aspecty * 55));
            if (GUI.Button(new Rect(aspectx * -618f, aspecty * -213f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // A purchase needs CoinNum at least equal to the price. With 1500 coins and a
                // price of 2000, nothing is spent and the popup opens instead.
                if (gMain.CoinNum >= currentTractorAttribute.iPrice)
                {
                    gMain.SpendTapPoints(currentTractorAttribute.iPrice);
                    // The spend happens before ownership is recorded, and both happen within the
                    // same click.
                    gMain.buyedTractor[currentCar] = 1;
                }
                else
                {
                    // Setting this flag makes the popup draw from the next pass on and blocks
                    // browsing and Back.
                    bNotEnoughtCoin = true;
                }
            }
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(0, 0, 0, 255);
            GUI.Label(new Rect(0, aspectx * 5, aspectx * 121, aspecty * 55), "Buy");
            GUI.EndGroup();
        }

        // Back reuses the same cropped image as Next, at the left side of the screen.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, aspecty * 406, aspectx * 121, aspecty * 55));
        if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            if (bNotEnoughtCoin == false)
            {
                // Back resumes the game and pops, making the entry below the garage current again.
                gMain.ResumeGame();
                gMain.OldState = stateManager[stateIndex];
                stateIndex = stateIndex - 1;
                gMain.GameState = stateManager[stateIndex];
            }
        }
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        GUI.Label(new Rect(0, aspecty * 5, aspectx * 121, aspecty * 55), "Back");
        GUI.EndGroup();

        // The popup is drawn after every other widget so it appears on top of them.
        if (bNotEnoughtCoin == true)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 227, aspecty * 163, aspectx * 397, aspecty * 207));
            // The popup background comes from the second menu skin with no crop offset, so the
            // image starts at the group's corner.
            GUI.Label(new Rect(aspectx * 0f, aspecty * 0f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin2.customStyles[0]);
            GUI.EndGroup();
            GUI.skin = MainMenuFont16;
            style = GUI.skin.GetStyle("Label");

            string notEnoughText = "Not enough coins";
            style.normal.textColor = new Color32(255, 255, 255, 255);
            // This label sits outside any group, so its rect uses screen coordinates shifted only
            // by guioffsetx.
            GUI.Label(new Rect(guioffsetx + aspectx * 290f, aspecty * 169f, aspectx * 287f, aspecty * 140f), notEnoughText + "\n\n\nOooops! You need more coins to buy these tractor!");

            // BUY COINS pushes BUYSTATE like the shop button and also clears the flag, so the
            // popup is gone on return.
            if (GUI.Button(new Rect(guioffsetx + aspectx * 257f, aspecty * 330f, aspectx * 100f, aspecty * 30f), "BUY COINS", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.OldState = stateManager[stateIndex];
                stateIndex = stateIndex + 1;
                stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                gMain.GameState = stateManager[stateIndex];
                bNotEnoughtCoin = false;
            }

            if (GUI.Button(new Rect(guioffsetx + aspectx * 482f, aspecty * 330f, aspectx * 100f, aspecty * 30f), "LATER", MenuGuiSkin2.customStyles[2]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // LATER only closes the popup, leaving the state stack unchanged.
                bNotEnoughtCoin = false;
            }

        }
    }

    /// <summary>
    /// Shows the title panel, Play, Garage, Options, an offers button, a coin-shop button, and a
    /// coin counter at the bottom. Every navigation button pushes a new state.
    /// </summary>
    public void MainMenu()
    {
        string coinText = string.Format("{0:0,0}", gMain.CoinNum);
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 275, aspecty * (75 - guiOffsety), aspectx * 315, aspecty * 142));
        GUI.Label(new Rect(aspectx * -697f, aspecty * -438f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, aspecty * 210, aspectx * 253, aspecty * 69));
        if (GUI.Button(new Rect(aspectx * -409f, aspecty * -519f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            // Play resumes the game before pushing MODESELECT.
            gMain.ResumeGame();
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex + 1;
            stateManager[stateIndex] = (int)GameMain.GameStates.MODESELECT;
            gMain.GameState = stateManager[stateIndex];
        }
        // The caption is drawn after the button and inside the same group, so it overlays the
        // button image.
        GUI.skin = MainMenuFontSkin26;
        GUIStyle style;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(0, aspecty * 0, aspectx * 253, aspecty * 69), "Play");
        GUI.EndGroup();


        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, aspecty * 274, aspectx * 253, aspecty * 69));
        // Pushes GARAGE. GarageMenu then reads this screen's state as the entry below it, which
        // decides whether its start button is offered.
        if (GUI.Button(new Rect(aspectx * -407f, aspecty * -748f, aspectx * 1024f, aspecty * 1024f), "Back", this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.ResumeGame();
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex + 1;
            stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
            gMain.GameState = stateManager[stateIndex];
        }
        GUI.skin = MainMenuFontSkin26;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(0, aspecty * 0, aspectx * 253, aspecty * 69), "Garage");
        GUI.EndGroup();


        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, aspecty * 340, aspectx * 253, aspecty * 69));
        // Options is pushed without calling ResumeGame, unlike Play and Garage.
        if (GUI.Button(new Rect(aspectx * -407f, aspecty * -748f, aspectx * 1024f, aspecty * 1024f), "Back", this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex + 1;
            stateManager[stateIndex] = (int)GameMain.GameStates.OPTIONS;
            gMain.GameState = stateManager[stateIndex];
        }
        GUI.skin = MainMenuFontSkin26;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(0, aspecty * 0, aspectx * 253, aspecty * 69), "Options");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 630, aspecty * 320, aspectx * 120, aspecty * 114));
        // Offers calls gMain.ShowOffers and leaves the state stack as it is.
        if (GUI.Button(new Rect(aspectx * -532f, aspecty * -829f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.ShowOffers();
        }
        GUI.EndGroup();



        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 640, aspecty * 274, aspectx * 146, aspecty * 130));
        // Uses the same image crop as the garage's coin-shop button, and it also pushes BUYSTATE.
        if (GUI.Button(new Rect(aspectx * -169f, aspecty * -194f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex + 1;
            stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
            gMain.GameState = stateManager[stateIndex];
        }
        GUI.EndGroup();

        // Repeats the garage's coin block at a lower position, with the same skins and yellow
        // colour.
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 240, aspecty * 408, aspectx * 393, aspecty * 42), string.Empty);

        GUI.Label(new Rect(aspectx * -372f, aspecty * -74f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);

        GUI.skin = GarageMenuFontSkin10;
        GUIStyle coinStyle;
        coinStyle = GUI.skin.GetStyle("Label");
        coinStyle.normal.textColor = new Color32(238, 251, 66, 255);
        GUI.Label(new Rect(0, -2, aspectx * 393, aspecty * 30), "Farm Coins");

        GUI.skin = GarageMenuFontSkin24;
        coinStyle = GUI.skin.GetStyle("Label");
        coinStyle.normal.textColor = new Color32(238, 251, 66, 255);
        GUI.Label(new Rect(0, aspecty * 12, aspectx * 393, aspecty * 42), coinText);
        GUI.EndGroup();
    }

    /// <summary>
    /// Lets the player set music and effect volumes and the terrain quality. Volumes are applied to
    /// named scene objects on every pass, while the terrain material is swapped only when the
    /// toggle changes.
    /// </summary>
    public void OptionsMenu()
    {

        GameObject audioSource;
        GameObject sicleMainCamera;
        GameObject connectSoundSrc;
        GameObject buttonSoundSrc;
        GameObject levelOverSoundSrc;
        GameObject coinSoundSrc;
        GameObject Tractor_terrain1;
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 267, aspecty * 96, aspectx * 324, aspecty * 287));
        GUI.Label(new Rect(aspectx * -683f, aspecty * -628f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[0]);

        GUI.skin = MenuGuiSkin;
        // Both sliders work on a 0 to 100 range and write straight back to gMain, so the value
        // persists between passes.
        gMain.MusicValue = GUI.HorizontalSlider(new Rect(aspectx * 18, aspecty * 60, aspectx * 289, aspecty * 46), (float)gMain.MusicValue, 0.0f, 100.0F);
        gMain.SoundFxValue = GUI.HorizontalSlider(new Rect(aspectx * 18, aspecty * 120, aspectx * 289, aspecty * 46), (float)gMain.SoundFxValue, 0.0f, 100.0F);
        // The toggle is a fixed 32 pixels square rather than scaled, and its result goes to both
        // the local HqTerrain and gMain.HqTerrain.
        HqTerrain = gMain.HqTerrain = GUI.Toggle(new Rect(aspectx * 25, aspecty * 200, 32, 32), HqTerrain, string.Empty);

        // The audio objects are looked up by name on every pass, and the null checks below skip
        // any that are not in the scene.
        audioSource = GameObject.Find("MainMusic");
        sicleMainCamera = GameObject.Find("Main Camera");
        connectSoundSrc = GameObject.Find("ConnectSound");
        buttonSoundSrc = GameObject.Find("buttonSound");
        levelOverSoundSrc = GameObject.Find("LevelOverSound");
        coinSoundSrc = GameObject.Find("CoinSound");

        if (audioSource)
        {
            // Slider values map to AudioSource volume by dividing by 100, so 75 becomes 0.75.
            audioSource.audio.volume = (float)gMain.MusicValue / 100;
        }
        if (sicleMainCamera)
        {
            // The camera's sound is reached through its AudioSource component, which is checked
            // separately because the camera may have none.
            AudioSource cameraAudio = sicleMainCamera.GetComponent<AudioSource>();
            if (cameraAudio)
            {
                cameraAudio.volume = (float)gMain.SoundFxValue / 100;
            }
        }
        if (connectSoundSrc)
        {
            connectSoundSrc.audio.volume = (float)gMain.SoundFxValue / 100;
        }
        if (buttonSoundSrc)
        {
            buttonSoundSrc.audio.volume = (float)gMain.SoundFxValue / 100;
        }
        if (levelOverSoundSrc)
        {
            levelOverSoundSrc.audio.volume = (float)gMain.SoundFxValue / 100;
        }
        if (coinSoundSrc)
        {
            coinSoundSrc.audio.volume = (float)gMain.SoundFxValue / 100;
        }

        // Comparing with OldHqTerrain makes the shader swap and click sound happen once per change
        // instead of on every pass.
        if (OldHqTerrain != HqTerrain)
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            // OldHqTerrain is updated before the terrain lookup. If tractor_terrain1 is missing,
            // the change is used up, and nothing is retried until the toggle flips again.
            OldHqTerrain = HqTerrain;

            Tractor_terrain1 = GameObject.Find("tractor_terrain1");

            if (HqTerrain == true)
            {
                if (Tractor_terrain1)
                {
                    // High quality uses the Diffuse Detail shader with a detail texture loaded
                    // from Resources and tiled 20 times in each direction.
                    Shader shader = Shader.Find("Diffuse Detail");
                    Texture texture = Resources.Load("terrain/detailtexture/tractor_detail2") as Texture;
                    Tractor_terrain1.renderer.material.shader = shader;
                    Tractor_terrain1.renderer.material.SetTexture("_Detail", texture);
                    Tractor_terrain1.renderer.material.SetTextureScale("_Detail", new Vector2(20, 20));
                }
            }
            else
            {
                if (Tractor_terrain1)
                {
                    // Low quality switches only the shader to Mobile/Diffuse and leaves the
                    // material's other settings as they are.
                    Shader shader = Shader.Find("Mobile/Diffuse");
                    Tractor_terrain1.renderer.material.shader = shader;
                }
            }
        }





        // The captions are drawn after the widgets, inside the same group, with the Arial skin.
        GUI.skin = MainMenuFontSkinArial26;
        GUIStyle style;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(0, aspecty * 20, aspectx * 324, aspecty * 50), "MUSIC");
        GUI.Label(new Rect(0, aspecty * 150, aspectx * 324, aspecty * 50), "SOUND FX");

        // The HQ TERRAIN caption is white and left-aligned, placed beside the toggle.
        style.normal.textColor = new Color32(255, 255, 255, 255);
        style.alignment = TextAnchor.MiddleLeft;
        GUI.Label(new Rect(aspectx * 80, aspecty * 195, aspectx * 324, aspecty * 50), "HQ TERRAIN");
        GUI.EndGroup();


        // The Back caption takes the size-20 skin, which is set before the group opens.
        GUI.skin = GarageMenuFontSkin20;
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, aspecty * 406, aspectx * 121, aspecty * 55));
        if (GUI.Button(new Rect(aspectx * -38f, aspecty * -344f, aspectx * 1024f, aspecty * 1024f), string.Empty, this.MenuGuiSkin.customStyles[1]))
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);
            // Back pops one entry, returning to whichever screen pushed OPTIONS.
            gMain.OldState = stateManager[stateIndex];
            stateIndex = stateIndex - 1;
            gMain.GameState = stateManager[stateIndex];
        }
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        GUI.Label(new Rect(0, aspecty * 5, aspectx * 121, aspecty * 55), "Back");
        GUI.EndGroup();
    }
}
