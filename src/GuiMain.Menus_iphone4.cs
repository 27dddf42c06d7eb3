/*
 * Draws the iPhone 4 layout of the main menu and the options menu with Unity's immediate-mode GUI,
 * so both methods run on every GUI pass and redraw everything each call. Most controls are a
 * 1024-unit atlas image placed at a negative offset inside a small clipping group, so only one
 * region of the atlas shows and takes clicks. Every coordinate is scaled by aspectx and aspecty,
 * or by aspectx_iphone5. Navigation uses a shared history: stateManager indexed by stateIndex
 * holds visited states, menu buttons push a new state and set gMain.GameState, and the options
 * Back button pops one. The options menu also pushes volume, terrain shader and steering settings
 * straight into scene objects.
 */
using UnityEngine;
using System.Xml.Serialization;

public partial class GuiMain : MonoBehaviour
{
    /// <summary>
    /// Lays out the logo, four stacked menu buttons and a column of side buttons. The side buttons
    /// take their x positions from aspectx_iphone5 when DeviceID is 5 and from aspectx otherwise,
    /// with small vertical differences between the two layouts.
    /// </summary>
    public void MainMenu_iphone4()
    {
        // Base vertical offset for the stacked buttons, scaled by aspecty. With aspecty 1 it is
        // 90, and the cast drops fractions, so aspecty 0.75 gives 67.
        int menuYoffset = (int)(90 * aspecty);

        // The "0,0" custom format inserts group separators and pads to at least two digits, so
        // 12345 becomes "12,345" and 5 becomes "05".
        string coins = string.Format("{0:0,0}", gMain.CoinNum);
        // Reused for each label. GetStyle returns the skin's own style object, so colour and
        // alignment changes made through it stay on that skin for later draws.
        GUIStyle style;
        if (DeviceID == 5)
        {
            // The shadow and the logo are drawn through whole skins with empty text, so each image
            // comes from that skin's Label style background.
            GUI.skin = MainMenuShadow;
            style = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx_iphone5 * 0, aspecty * 100, aspectx_iphone5 * 1024, aspecty * 220), "");

            GUI.skin = MainMenuLogo;
            style = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx_iphone5 * 256, aspecty * 100, aspectx_iphone5 * 512, aspecty * 220), "");

            // The group is 315 by 142 and clips its contents, so the 1024 label placed at (-697,
            // -438) shows only the atlas region that starts at 697, 438.
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 275, guiYoffset + aspecty * (75 - guiOffsety), aspectx * 315, aspecty * 142));

            GUI.Label(new Rect(aspectx * -697, aspecty * -438, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[0]);

            GUI.EndGroup();


        }

        else
        {
            GUI.skin = MainMenuShadow;
            style = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx * 0, aspecty * 100, aspectx * 1024, aspecty * 220), "");

            GUI.skin = MainMenuLogo;
            style = GUI.skin.GetStyle("Label");
            GUI.Label(new Rect(aspectx * 256, aspecty * 100, aspectx * 512, aspecty * 220), "");

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 275, guiYoffset + aspecty * (75 - guiOffsety), aspectx * 315, aspecty * 142));

            GUI.Label(new Rect(aspectx * -697, aspecty * -438, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[0]);

            GUI.EndGroup();
        }
        // The main buttons are not drawn while the fuel popup, the credits list or the update
        // notice is open, so they cannot take clicks underneath those panels.
        if (!bShowNotEnoughtCoinFuel && !bShowCreditList && !bShowNewUpdate)
        {
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, menuYoffset + aspecty * 190, aspectx * 253, aspecty * 69));

            // Same clipping trick as above: the 253 by 69 group shows the atlas from (409, 519),
            // and that whole visible region is the clickable button.
            if (GUI.Button(new Rect(aspectx * -409, aspecty * -519, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
            {
                ButtonSound.PlayOneShot(ButtonSound.clip);
                // Play and Garage resume the game before switching state; Options and the coin
                // button do not.
                gMain.ResumeGame();
                // Pushes a history entry: keep the current state as old, advance the index, store
                // the new state there and make it current. The options Back button later
                // decrements stateIndex to return to this entry.
                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.MODESELECT;
                gMain.GameState = stateManager[stateIndex];
                FlurryAndroid.logEvent("main_play_click", false);
            }
            // The caption is a separate label drawn after the button, centred over the same 253 by
            // 69 group and raised 5 units, so the yellow text sits on top of the button image.
            GUI.skin = GarageMenuFontSkin24;
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(255, 255, 0, 255);
            style.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, aspecty * -5, aspectx * 253, aspecty * 69), "Play");
            GUI.EndGroup();


            // Garage, Options and Credits all show the atlas region at (407, 748). Only the
            // caption and the group's y position tell them apart, and the buttons are 71 units
            // apart (190, 261, 332, 403).
            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, menuYoffset + aspecty * 261, aspectx * 253, aspecty * 69));

            if (GUI.Button(new Rect(aspectx * -407, aspecty * -748, aspectx * 1024, aspecty * 1024), "Back", MenuGuiSkin.customStyles[1]))
            {

                ButtonSound.PlayOneShot(ButtonSound.clip);
                gMain.ResumeGame();

                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;
                gMain.GameState = stateManager[stateIndex];
                FlurryAndroid.logEvent("main_garage_click", false);

            }
            GUI.skin = GarageMenuFontSkin24;
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(255, 255, 0, 255);
            style.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, aspecty * -5, aspectx * 253, aspecty * 69), "Garage");
            GUI.EndGroup();

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, menuYoffset + aspecty * 332, aspectx * 253, aspecty * 69));

            if (GUI.Button(new Rect(aspectx * -407, aspecty * -748, aspectx * 1024, aspecty * 1024), "Back", MenuGuiSkin.customStyles[1]))
            {

                ButtonSound.PlayOneShot(ButtonSound.clip);

                gMain.OldState = stateManager[stateIndex];
                stateIndex++;
                stateManager[stateIndex] = (int)GameMain.GameStates.OPTIONS;
                gMain.GameState = stateManager[stateIndex];
                FlurryAndroid.logEvent("main_options_click", false);

            }
            GUI.skin = GarageMenuFontSkin24;
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(255, 255, 0, 255);
            style.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, aspecty * -5, aspectx * 253, aspecty * 69), "Options");
            GUI.EndGroup();

            GUI.BeginGroup(new Rect(guioffsetx + aspectx * 312, menuYoffset + aspecty * 403, aspectx * 253, aspecty * 69));

            if (GUI.Button(new Rect(aspectx * -407, aspecty * -748, aspectx * 1024, aspecty * 1024), "Back", MenuGuiSkin.customStyles[1]))
            {

                ButtonSound.PlayOneShot(ButtonSound.clip);

                // Credits leaves the game state unchanged. It opens the credits overlay through a
                // flag, which hides these buttons on the next pass, and sets off to 800 at the
                // same time.
                bShowCreditList = true;
                off = 800;
            }
            GUI.skin = GarageMenuFontSkin24;
            style = GUI.skin.GetStyle("Label");
            style.normal.textColor = new Color32(255, 255, 0, 255);
            style.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, aspecty * -5, aspectx * 253, aspecty * 69), "Credits");
            GUI.EndGroup();

            if (DeviceID == 5)
            {
                // The fuel button is drawn only while unlimited fuel is not owned. Clicking it
                // raises bShowNotEnoughtCoinFuel instead of changing state.
                if (!gMain.bUnlimitedFuel)
                {
                    // A 128 by 114 group in the left column that shows the atlas region starting
                    // at (865, 76).
                    GUI.BeginGroup(new Rect(aspectx_iphone5 * 118, aspecty * 122, aspectx * 128, aspecty * 114));

                    if (GUI.Button(new Rect(aspectx * -865, aspecty * -76, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                    {
                        ButtonSound.PlayOneShot(ButtonSound.clip);
                        bShowNotEnoughtCoinFuel = true;
                        FlurryAndroid.logEvent("main_unlimitedfuel_click", false);
                    }
                    GUI.EndGroup();
                }

                // Drawn directly rather than in a group, so the full 128 square shows custom style
                // 4 of the second skin. Clicking it opens an external web page in the browser.
                if (GUI.Button(new Rect(aspectx_iphone5 * 118, aspecty * 306, aspectx * 128, aspecty * 128), "", MenuGuiSkin2.customStyles[4]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    Application.OpenURL("https://www.facebook.com/ExampleGameStudio");

                    FlurryAndroid.logEvent("main_facebook_click", false);
                }
                // The more-games button shows the atlas region from (409, 832) in a 128 square
                // placed below the social button.
                GUI.BeginGroup(new Rect(aspectx_iphone5 * 118, aspecty * 446, aspectx * 128, aspecty * 128));
                if (GUI.Button(new Rect(aspectx * -409, aspecty * -832, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {

                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");

                    FlurryAndroid.logEvent("more_games_click", false);
                }
                GUI.EndGroup();

                GUI.BeginGroup(new Rect(aspectx_iphone5 * 803, aspecty * 122, aspectx * 136, aspecty * 202));
                if (GUI.Button(new Rect(aspectx * -175, aspecty * -202, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    // The coin button pushes BUYSTATE onto the same history that the stacked
                    // buttons use.
                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                    gMain.GameState = stateManager[stateIndex];

                    FlurryAndroid.logEvent("main_buycoin_click", false);

                }
                GUI.EndGroup();

                GUI.BeginGroup(new Rect(aspectx_iphone5 * 630, aspecty * 320, aspectx * 120, aspecty * 114));
                if (GUI.Button(new Rect(aspectx * -532, aspecty * -829, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);
                    // Offers are shown through gMain without touching the state history.
                    gMain.ShowOffers();
                }
                GUI.EndGroup();

                // The coin total is drawn last so it sits above the coin button, whose group spans
                // y 122 to 324 and covers the label at 228.
                GUI.skin = MainMenuGuiCoinNum;
                style = GUI.skin.GetStyle("Label");
                GUI.Label(new Rect(aspectx_iphone5 * 786, aspecty * 228, aspectx * 154, aspecty * 33), coins);

            }
            else
            {
                // Same controls as the branch above but scaled by aspectx. Here the social and
                // more-games buttons sit 10 units higher (296 and 436 against 306 and 446), and
                // the offers group is at 803, 296 instead of 630, 320.
                if (!gMain.bUnlimitedFuel)
                {
                    GUI.BeginGroup(new Rect(aspectx * 118, aspecty * 122, aspectx * 128, aspecty * 114));

                    if (GUI.Button(new Rect(aspectx * -865, aspecty * -76, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                    {
                        ButtonSound.PlayOneShot(ButtonSound.clip);
                        bShowNotEnoughtCoinFuel = true;
                        FlurryAndroid.logEvent("main_unlimitedfuel_click", false);
                    }
                    GUI.EndGroup();
                }

                if (GUI.Button(new Rect(aspectx * 118, aspecty * 296, aspectx * 128, aspecty * 128), "", MenuGuiSkin2.customStyles[4]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    Application.OpenURL("https://www.facebook.com/ExampleGameStudio");

                    FlurryAndroid.logEvent("main_facebook_click", false);
                }

                GUI.BeginGroup(new Rect(aspectx * 118, aspecty * 436, aspectx * 128, aspecty * 128));
                if (GUI.Button(new Rect(aspectx * -409, aspecty * -832, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {

                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");

                    FlurryAndroid.logEvent("more_games_click", false);
                }
                GUI.EndGroup();

                GUI.BeginGroup(new Rect(aspectx * 803, aspecty * 122, aspectx * 136, aspecty * 202));
                if (GUI.Button(new Rect(aspectx * -175, aspecty * -202, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {

                    ButtonSound.PlayOneShot(ButtonSound.clip);

                    gMain.OldState = stateManager[stateIndex];
                    stateIndex++;
                    stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;
                    gMain.GameState = stateManager[stateIndex];

                    FlurryAndroid.logEvent("main_buycoin_click", false);

                }
                GUI.EndGroup();
                GUI.BeginGroup(new Rect(aspectx * 803, aspecty * 296, aspectx * 120, aspecty * 114));
                if (GUI.Button(new Rect(aspectx * -532, aspecty * -829, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
                {
                    ButtonSound.PlayOneShot(ButtonSound.clip);
                    gMain.ShowOffers();
                }
                GUI.EndGroup();

                GUI.skin = MainMenuGuiCoinNum;
                style = GUI.skin.GetStyle("Label");
                GUI.Label(new Rect(aspectx * 786, aspecty * 228, aspectx * 154, aspecty * 33), coins);
            }
        }
    }


    /// <summary>
    /// Draws the options panel and applies its settings on every pass. Sliders and toggles write
    /// straight into gMain, and the new values go to the audio sources and the terrain material at
    /// once.
    /// </summary>
    public void OptionsMenu_iphone4()
    {
        // Recomputed each pass from the current kernel width before filtering, so moving the
        // sensitivity slider takes effect on the next frame. A width of 0.5 gives twice
        // AccelerometerUpdateInterval.
        LowPassFilterFactor = AccelerometerUpdateInterval / (1.0f - gMain.LowPassKernelWidthInSeconds);
        Vector3 acc = LowPassFilterAccelerometer();

        // The filtered x tilt, its sign set by dDeviceOrientetion and then negated, drives the
        // steering bar drawn further down.
        gMain.AcceleratorValue = -gMain.dDeviceOrientetion * acc.x;

        int menuYoffset = (int)(65 * aspecty);

        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 267, menuYoffset + aspecty * 96, aspectx * 324, aspecty * 287));

        // Panel background taken from atlas region (683, 628). Every control after it, up to the
        // matching EndGroup, is placed relative to the 324 by 287 group.
        GUI.Label(new Rect(aspectx * -683, aspecty * -628, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[0]);
        GUI.skin = MenuGuiSkin;
        // The sliders run from 0 to 100 and are divided by 100 below to get Unity's 0 to 1 volume
        // range, so 75 becomes 0.75.
        gMain.MusicValue = GUI.HorizontalSlider(new Rect(aspectx * 18, aspecty * 30, aspectx * 289, aspecty * 46), (float)gMain.MusicValue, 0, 100);
        gMain.SoundFxValue = GUI.HorizontalSlider(new Rect(aspectx * 18, aspecty * 85, aspectx * 289, aspecty * 46), (float)gMain.SoundFxValue, 0, 100);

        // The sensitivity slider, its caption and the tilt bar appear only while tilt steering is
        // on. The slider's range starts at 0.001.
        if (gMain.bEnableAccelerator)
            gMain.LowPassKernelWidthInSeconds = GUI.HorizontalSlider(new Rect(aspectx * 18, aspecty * 230, aspectx * 289, aspecty * 46), (float)gMain.LowPassKernelWidthInSeconds, .001f, 1);

        // The toggles use a fixed 32 pixel size that is not scaled by aspect.
        gMain.HqTerrain = GUI.Toggle(new Rect(aspectx * 25, aspecty * 130, 32, 32), gMain.HqTerrain, "");
        gMain.bEnableAccelerator = GUI.Toggle(new Rect(aspectx * 175, aspecty * 130, 32, 32), gMain.bEnableAccelerator, "");

        // Objects are looked up by name on each pass, and any that are missing from the scene are
        // skipped by the checks below.
        GameObject musicObject = GameObject.Find("MainMusic");
        GameObject cameraObject = GameObject.Find("Main Camera");
        GameObject connectSoundObject = GameObject.Find("ConnectSound");
        GameObject buttonSoundObject = GameObject.Find("buttonSound");
        GameObject levelOverSoundObject = GameObject.Find("LevelOverSound");
        GameObject coinSoundObject = GameObject.Find("CoinSound");

        if (musicObject)
        {
            // Music uses MusicValue. Every other sound, including the camera's AudioSource, uses
            // SoundFxValue.
            musicObject.audio.volume = (float)gMain.MusicValue / 100;
        }
        if (cameraObject)
        {
            AudioSource audio = cameraObject.GetComponent<AudioSource>();
            if (audio)
            {
                audio.volume = (float)gMain.SoundFxValue / 100;
            }
        }
        if (connectSoundObject)
        {
            connectSoundObject.audio.volume = (float)gMain.SoundFxValue / 100;
        }

        if (buttonSoundObject)
        {
            buttonSoundObject.audio.volume = (float)gMain.SoundFxValue / 100;
        }
        if (levelOverSoundObject)
        {
            levelOverSoundObject.audio.volume = (float)gMain.SoundFxValue / 100;
        }
        if (coinSoundObject)
        {
            coinSoundObject.audio.volume = (float)gMain.SoundFxValue / 100;
        }

        // OldHqTerrain holds the last value that was applied, so the click sound and the shader
        // swap run once per change rather than on every pass.
        if (OldHqTerrain != gMain.HqTerrain)
        {
            ButtonSound.PlayOneShot(ButtonSound.clip);

            OldHqTerrain = gMain.HqTerrain;

            GameObject go = GameObject.Find("terrain2");

            if (gMain.HqTerrain)
            {
                if (go)
                {
                    // High quality switches the terrain to a detail shader with a detail texture
                    // tiled 20 times in each direction. Low quality only swaps the shader and
                    // leaves any detail texture assigned.
                    Shader s = Shader.Find("Diffuse Detail");
                    Texture t = (Texture)Resources.Load("terrain/detailtexture/tractor_detail2");
                    go.renderer.material.shader = s;
                    go.renderer.material.SetTexture("_Detail", t);
                    go.renderer.material.SetTextureScale("_Detail", new Vector2(20, 20));
                }
            }
            else
            {
                Shader s = Shader.Find("Mobile/Diffuse");

                if (go)
                {
                    go.renderer.material.shader = s;
                }
            }
        }





        // The captions are drawn inside the panel group in black, centred across its 324 width.
        // The style then switches to left alignment for the toggle captions.
        GUI.skin = MainMenuFont16;
        GUIStyle style;
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleCenter;
        GUI.Label(new Rect(0, aspecty * -2, aspectx * 324, aspecty * 50), "MUSIC");
        GUI.Label(new Rect(0, aspecty * 50, aspectx * 324, aspecty * 50), "SOUND FX");

        if (gMain.bEnableAccelerator)
            GUI.Label(new Rect(0, aspecty * 180, aspectx * 324, aspecty * 50), "SENSITIVITY");

        style.normal.textColor = new Color32(0, 0, 0, 255);
        style.alignment = TextAnchor.MiddleLeft;
        GUI.Label(new Rect(aspectx * 70, aspecty * 126, aspectx * 324, aspecty * 50), "HQ TERRAIN");
        GUI.Label(new Rect(aspectx * 220, aspecty * 126, aspectx * 324, aspecty * 50), "STEERING");

        if (gMain.bEnableAccelerator)
        {
            // The 268-wide bar image always spans panel x 20 to 288, centred on 154, and the group
            // reveals only the stretch between the centre and the tilt. For example, at -0.5 the
            // group starts at 87 and is 67 wide, the label x is -67, so the image still starts at
            // 20 and the segment from 87 to 154 shows.
            if (gMain.AcceleratorValue <= 0)
            {
                GUI.BeginGroup(new Rect(aspectx * (154 + gMain.AcceleratorValue * 134), aspecty * 215, aspectx * (Mathf.Abs(gMain.AcceleratorValue) * 134), aspecty * 8));

                GUI.Label(new Rect(aspectx * (-134 - gMain.AcceleratorValue * 134), aspecty * 0, aspectx * 268, aspecty * 8), "", MenuGuiSkin.customStyles[2]);
                GUI.EndGroup();
            }
            else
            {
                // For positive tilt the group starts at the centre and widens to the right, so 0.5
                // shows x 154 to 221.
                GUI.BeginGroup(new Rect(aspectx * (154), aspecty * 215, aspectx * (gMain.AcceleratorValue * 134), aspecty * 8));
                GUI.Label(new Rect(aspectx * (-134), aspecty * 0, aspectx * 268, aspecty * 8), "", MenuGuiSkin.customStyles[2]);
                GUI.EndGroup();
            }
        }
        GUI.EndGroup();

        // The skin is set before the group so that the yellow caption below uses its Label style.
        GUI.skin = GarageMenuFontSkin24;
        GUI.BeginGroup(new Rect(guioffsetx + aspectx * 57, menuYoffset + aspecty * 406, aspectx * 121, aspecty * 55));
        if (GUI.Button(new Rect(aspectx * -38, aspecty * -344, aspectx * 1024, aspecty * 1024), "", MenuGuiSkin.customStyles[1]))
        {

            ButtonSound.PlayOneShot(ButtonSound.clip);

            // Pops the history: marks the options state as old and steps stateIndex back to the
            // entry that pushed OPTIONS, making that state current again.
            gMain.OldState = stateManager[stateIndex];
            stateIndex--;
            gMain.GameState = stateManager[stateIndex];
        }
        style = GUI.skin.GetStyle("Label");
        style.normal.textColor = new Color32(255, 255, 0, 255);
        GUI.Label(new Rect(0, aspecty * 0, aspectx * 121, aspecty * 55), "Back");
        GUI.EndGroup();
    }
}
