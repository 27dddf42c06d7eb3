/*
 * Draws the iPad layouts of the main menu and the options menu with Unity's immediate-mode GUI, so
 * each method runs on every GUI pass and rebuilds its controls from scratch. Sprites come from
 * 1024x1024 custom styles that are placed at negative offsets inside small groups, and the group
 * clips the style so only one region shows. Menu buttons move between screens through a shared
 * stack: stateManager holds the states and stateIndex points at the current one. The options
 * screen writes its slider and toggle values straight back into gMain and applies them to audio
 * sources and terrain on the same pass.
 */
using UnityEngine;

public partial class GuiMain : MonoBehaviour
{
	public void MainMenu_iPad()
	{
		// Scales 80 design pixels by the vertical aspect factor and truncates to int, so every
		// main-menu button row shifts down by the same whole-pixel amount.
		int yOffset = (int)( 80*aspecty );
	
	
	
		// The custom format inserts group separators, so 1234567 shows as "1,234,567".
		string	NumCoins = string.Format ("{0:0,0}", gMain.CoinNum);//format number with comma
		GUI.skin = MainMenuShadow;	
		GUIStyle	LabelStyle = GUI.skin.GetStyle ( "Label" );	
		GUI.Label( new Rect( aspectx*0, aspecty*100, aspectx*1024, aspecty*220 ), string.Empty);//logo

		GUI.skin = MainMenuLogo;	
		LabelStyle = GUI.skin.GetStyle ( "Label" );	
		GUI.Label( new Rect( aspectx*256, aspecty*100, aspectx*512, aspecty*220 ), string.Empty);//logo

		
		// The group acts as a clipping window: the 1024x1024 label inside is shifted by (-697,
		// -438) so only the 315x142 slice of that style's image under the window is visible.
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*(275), guiYoffset + aspecty * (75-guiOffsety), aspectx * 315, aspecty * 142 ));
		GUI.Label( new Rect( aspectx*(0-512-185), aspecty*(0-512+74), aspectx*1024, aspecty* 1024 ), string.Empty, MenuGuiSkin.customStyles[0] );
		GUI.EndGroup ();
		
		// The buttons are drawn only while no overlay is up. Setting any of these flags hides the
		// whole block from the next GUI pass on.
		if( !bShowNotEnoughtCoinFuel && !bShowCreditList && !bShowNewUpdate)
		{
			GUI.BeginGroup (new Rect (guioffsetx + aspectx*(312), yOffset + aspecty*205, aspectx*253, aspecty*69));
			if( GUI.Button(new Rect( aspectx*(0-512+103), aspecty*(0-512-7), aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))//play
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				// Pushes a screen onto the state stack: the current state is saved as OldState,
				// the index moves up, the new state goes into the freed slot and becomes the game
				// state. stateIndex must stay inside stateManager's bounds.
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.MODESELECT;//play game
				gMain.GameState = stateManager[stateIndex];

				FlurryAndroid.logEvent("main_play_click");

			}

			GUI.skin = MainMenuFontSkin26;
			LabelStyle = GUI.skin.GetStyle ( "Label" );	
			// GetStyle hands back the skin's own style, so the colour and alignment set here stay
			// in the skin. Each button block sets them again before drawing its label.
			LabelStyle.normal.textColor = new Color32( 255, 255, 0, 255 );
			LabelStyle.alignment = TextAnchor.MiddleCenter;	
			// Drawn after the button in the same group, so the text sits on top of the button's
			// sprite and fills the whole 253x69 cell.
			GUI.Label( new Rect( 0, aspecty*0, aspectx*253, aspecty*69 ), "Play" , LabelStyle);

			GUI.EndGroup ();
			
			//garage
			
			GUI.BeginGroup (new Rect (guioffsetx + aspectx*(312), yOffset + aspecty*269, aspectx*253, aspecty*69));
			if( GUI.Button(new Rect( aspectx*(0-512+105), aspecty*(0-512-236), aspectx*1024, aspecty*1024), "Back", MenuGuiSkin.customStyles[1]))//garage
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ResumeGame();
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.GARAGE;// garage=0 
				gMain.GameState = stateManager[stateIndex];

				FlurryAndroid.logEvent("main_garage_click");
			}

			GUI.skin = MainMenuFontSkin26;
			LabelStyle = GUI.skin.GetStyle ( "Label" );	
			LabelStyle.normal.textColor = new Color32( 255, 255, 0, 255 );
			LabelStyle.alignment = TextAnchor.MiddleCenter;	
			GUI.Label( new Rect( 0, aspecty*0, aspectx*253, aspecty*69 ), "Garage" , LabelStyle);

			GUI.EndGroup ();
			
			//options
			GUI.BeginGroup (new Rect (guioffsetx + aspectx*(312), yOffset + aspecty*335, aspectx*253, aspecty*69));
			if( GUI.Button(new Rect( aspectx*(0-512+105), aspecty*(0-512-236), aspectx*1024, aspecty*1024), "Back", MenuGuiSkin.customStyles[1]))//options
			{
				// Unlike Play and Garage, this push does not call ResumeGame.
				ButtonSound.PlayOneShot(ButtonSound.clip);

				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				stateManager[stateIndex] = (int)GameMain.GameStates.OPTIONS;// options=3 
				gMain.GameState = stateManager[stateIndex];

				FlurryAndroid.logEvent("main_options_click");
			}
			
			GUI.skin = MainMenuFontSkin26;
			LabelStyle = GUI.skin.GetStyle ( "Label" );	
			LabelStyle.normal.textColor = new Color32( 255, 255, 0, 255 );
			LabelStyle.alignment = TextAnchor.MiddleCenter;		
			GUI.Label( new Rect( 0, aspecty*0, aspectx*253, aspecty*69 ), "Options" , LabelStyle);
			GUI.EndGroup ();
			
			GUI.BeginGroup (new Rect (guioffsetx + aspectx*(312), yOffset + aspecty*401, aspectx*253, aspecty*69));
			if( GUI.Button(new Rect( aspectx*(0-512+105), aspecty*(0-512-236), aspectx*1024, aspecty*1024), "Back", MenuGuiSkin.customStyles[1]))//credits
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				// Only raises the credits flag and sets off. The state stack is not touched, and
				// the menu block is hidden from the next pass by the check above.
				bShowCreditList = true;
				off = 800;

			}
			GUI.skin = MainMenuFontSkin26;
			LabelStyle = GUI.skin.GetStyle ( "Label" );	
			LabelStyle.normal.textColor = new Color32( 255, 255, 0, 255 );
			LabelStyle.alignment = TextAnchor.MiddleCenter;		
			GUI.Label( new Rect( 0, aspecty*0, aspectx*253, aspecty*69 ), "Credits"  , LabelStyle);	
			GUI.EndGroup ();
			//fuel logo
			if( !gMain.bUnlimitedFuel )
			{
				// The fuel button is hidden when gMain.bUnlimitedFuel is set. Clicking it raises
				// bShowNotEnoughtCoinFuel, which also hides the rest of the menu.
				GUI.BeginGroup (new Rect (  aspectx * ( 118), aspecty*(122), aspectx*128, aspecty*114));
				if( GUI.Button(new Rect( aspectx*(0-512-353)  , aspecty*(0-512+436)  , aspectx*1024, aspecty*1024)
						,string.Empty, MenuGuiSkin.customStyles[1])
						)
				{
					ButtonSound.PlayOneShot(ButtonSound.clip);
					
					bShowNotEnoughtCoinFuel = true;// using this to show not enought coin
					
					FlurryAndroid.logEvent("main_unlimitedfuel_click");
				}
				GUI.EndGroup ();
			}
	
			// Not wrapped in a group: this style from the second skin is drawn at its full 128x128
			// rectangle instead of being clipped out of a larger image.
			if( GUI.Button(new Rect( aspectx * ( 118 ), aspecty*(290), aspectx*128, aspecty*128),string.Empty, MenuGuiSkin2.customStyles[4] ) )// facebook
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				Application.OpenURL("https://www.facebook.com/QuaderioProductions");

				FlurryAndroid.logEvent("main_facebook_click");
			}
			//more games
			GUI.BeginGroup (new Rect (  aspectx * (118), aspecty*(430), aspectx*128, aspecty*128));
			if( GUI.Button(new Rect( aspectx*(0-512+103)  , aspecty*(0-512-320)  , aspectx*1024, aspecty*1024)
					,string.Empty, MenuGuiSkin.customStyles[1])
					)
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Quaderio+Productions");

				FlurryAndroid.logEvent("more_games_click");
			}
			
			GUI.EndGroup ();
			//offers
			GUI.BeginGroup (new Rect (  aspectx * (803), aspecty*(290), aspectx*120, aspecty*114));// the offer object 114 tall
			// The group is 114 units tall to match the offer sprite, so only that region of the
			// 1024 style can take clicks.
			if( GUI.Button(new Rect( aspectx*(0-512-20)  , aspecty*(0-512-317)  , aspectx*1024, aspecty*1024)  ,
					string.Empty, MenuGuiSkin.customStyles[1]))
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				gMain.ShowOffers();
			}
			GUI.EndGroup ();
			
			//buy more coins
			//buy coin frame inapp  
			GUI.BeginGroup (new Rect (  aspectx * (803), aspecty*(122), aspectx*136, aspecty*202));
			if( GUI.Button(new Rect( aspectx*(0-512+337)  , aspecty*(0-512+310)  , aspectx*1024, aspecty*1024)
					,string.Empty, MenuGuiSkin.customStyles[1])
					)
			{
				ButtonSound.PlayOneShot(ButtonSound.clip);
				
				gMain.OldState = stateManager[stateIndex];
				stateIndex++;
				// Pushes the coin purchase screen on the same stack as the other screens, so Back
				// on that screen can return here.
				stateManager[stateIndex] = (int)GameMain.GameStates.BUYSTATE;//buy more coins=4 
				gMain.GameState = stateManager[stateIndex];

				FlurryAndroid.logEvent("main_buycoin_click");
			}
			GUI.EndGroup ();
			
			GUI.skin = MainMenuGuiCoinNum;//coin num
			LabelStyle = GUI.skin.GetStyle ( "Label" );	
			
			// Uses the skin's default label style, so no colour or alignment is set here.
			GUI.Label( new Rect( aspectx*786, aspecty*228, aspectx*154, aspecty*33 ), NumCoins);
	
		}
	}

	public void OptionsMenu_iPad()
	{
		// Example: an update interval of 1/60 and a kernel width of 0.5 give 0.0167 / 0.5 ≈ 0.033.
		LowPassFilterFactor = AccelerometerUpdateInterval / (1.0f - gMain.LowPassKernelWidthInSeconds);	
		Vector3 lowPassValue = LowPassFilterAccelerometer();
		// The low-pass x reading is flipped by the device orientation factor, and the result
		// drives the steering bar drawn further down.
		gMain.AcceleratorValue = -gMain.dDeviceOrientetion*lowPassValue.x;
		
		
		// Fixed at 65 pixels, so unlike the main menu this offset does not scale with aspecty.
		int yOffset = 65;
		
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*(267), yOffset + aspecty*96, aspectx*324, aspecty*287));
		GUI.Label( new Rect( aspectx*(0-512-171), aspecty*(0-512-116), aspectx*1024, aspecty* 1024 ), string.Empty, MenuGuiSkin.customStyles[0] );
		GUI.skin = MenuGuiSkin;

		// The sliders run from 0 to 100 and write back on every pass, so a drag takes effect
		// immediately.
		gMain.MusicValue = GUI.HorizontalSlider( new Rect(  aspectx*18, aspecty*30, aspectx*289, aspecty*46 ), (float)gMain.MusicValue, 0, 100 );
		gMain.SoundFxValue = GUI.HorizontalSlider( new Rect(  aspectx*18, aspecty*90, aspectx*289, aspecty*46 ), (float)gMain.SoundFxValue, 0, 100 );
		if( gMain.bEnableAccelerator )
			gMain.LowPassKernelWidthInSeconds = GUI.HorizontalSlider( new Rect(  aspectx*18, aspecty*230, aspectx*289, aspecty*46 ), (float)gMain.LowPassKernelWidthInSeconds, 0.001f, 1);
	
		// The 32x32 toggle size is in raw pixels and does not scale with the aspect factors.
		gMain.HqTerrain = GUI.Toggle( new Rect(  aspectx*25, aspecty*130, 32, 32 ), gMain.HqTerrain , string.Empty);
		gMain.bEnableAccelerator = GUI.Toggle( new Rect(  aspectx*175, aspecty*130, 32, 32 ), gMain.bEnableAccelerator, string.Empty );
		
		GameObject		gMusic, ObjCam, ConnectSound, ButtonSoundObj, LevelOverSound, CoinSound;
		// These objects are looked up by name on every GUI pass. Any that are missing are skipped
		// by the null checks below.
		gMusic = GameObject.Find("MainMusic");		
		ObjCam = GameObject.Find("Main Camera");
		ConnectSound = GameObject.Find("ConnectSound");		
		ButtonSoundObj = GameObject.Find("buttonSound");		
		LevelOverSound = GameObject.Find("LevelOverSound");		
		CoinSound = GameObject.Find("CoinSound");	
		if(gMusic)
		{
			// Maps the 0–100 slider to Unity's 0–1 volume range, so 75 becomes 0.75.
			gMusic.audio.volume = (float)gMain.MusicValue/100;
		}
		if(ObjCam)
		{
			AudioSource audio;
			audio = ObjCam.GetComponent<AudioSource>();
			if(audio)
				audio.volume = (float)gMain.SoundFxValue/100;
		}
		if(ConnectSound)
		{
			ConnectSound.audio.volume = (float)gMain.SoundFxValue/100;
		}
		if(ButtonSoundObj)
		{
			ButtonSoundObj.audio.volume = (float)gMain.SoundFxValue/100;
		}
		if(LevelOverSound)
		{
			LevelOverSound.audio.volume = (float)gMain.SoundFxValue/100;
		}
		if(CoinSound)
		{
			CoinSound.audio.volume = (float)gMain.SoundFxValue/100;
		}
		// Compares against the last applied value, so the shader swap and click sound run once per
		// change instead of on every pass.
		if(OldHqTerrain != gMain.HqTerrain)
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			OldHqTerrain = gMain.HqTerrain;
			var newTerrain = GameObject.Find( "terrain2" );

			if(gMain.HqTerrain)
			{
				if( newTerrain )
				{
					Shader shader;
					shader = Shader.Find ("Diffuse Detail");
					Texture texture;
					texture = (Texture) Resources.Load("terrain/detailtexture/tractor_detail2");
					// Switches to the detail shader and tiles the detail texture 20 times in each
					// direction across the material.
					newTerrain.renderer.material.shader = shader;	
					newTerrain.renderer.material.SetTexture("_Detail", texture);
					newTerrain.renderer.material.SetTextureScale("_Detail", new Vector2(20,20));
				}	
			}
			else
			{
				if( newTerrain )
				{
					Shader shader;
					shader = Shader.Find ("Mobile/Diffuse");	
					newTerrain.renderer.material.shader = shader;	
				}
			}
		}
		

		// These labels are still inside the open options group, so their coordinates are relative
		// to the panel.
		GUI.skin = MainMenuFont16;
		GUIStyle	LabelStyle = GUI.skin.GetStyle ( "Label" );	
		LabelStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		LabelStyle.alignment = TextAnchor.MiddleCenter;	
		GUI.Label( new Rect(0 , aspecty*(-2), aspectx*324, aspecty*50 ), "MUSIC");//name
		GUI.Label( new Rect(0 , aspecty*50, aspectx*324, aspecty*50 ), "SOUND FX");//name	

		if(gMain.bEnableAccelerator)
			GUI.Label( new Rect(0 , aspecty*180, aspectx*324, aspecty*50 ), "SENSITIVITY");//name
		LabelStyle.normal.textColor = new Color32( 0, 0, 0, 255 );
		LabelStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label( new Rect(aspectx*70, aspecty*126, aspectx*324, aspecty*50 ), "HQ TERRAIN");//name
		GUI.Label( new Rect(aspectx*220, aspecty*126, aspectx*324, aspecty*50 ), "STEERING");//name

		if(gMain.bEnableAccelerator)
		{
			// The bar is a 268-wide strip whose centre sits at x=154, and the group shows only the
			// part between the centre and the current value. Example: a value of -0.5 gives a
			// group at 87 that is 67 wide, with the strip drawn at -67, so its left-of-centre span
			// is shown.
			if(gMain.AcceleratorValue<= 0)
			{
				GUI.BeginGroup (new Rect (aspectx*(154+(gMain.AcceleratorValue*134))  , aspecty*(215)  , aspectx*(Mathf.Abs(gMain.AcceleratorValue*134))  , aspecty*8  ));
				GUI.Label( new Rect( aspectx*(0-(134)-(gMain.AcceleratorValue*134)), aspecty*0, aspectx*268, aspecty*8 ), string.Empty, MenuGuiSkin.customStyles[2] );
				GUI.EndGroup();
			}
			else
			{
				// For a positive value such as 0.5, the group starts at the centre (154) and is 67
				// wide. The strip at -134 puts its centre on the group's left edge.
				GUI.BeginGroup (new Rect (aspectx*(154)  , aspecty*(215)  , aspectx*(gMain.AcceleratorValue*134)  , aspecty*8  ));
				GUI.Label( new Rect( aspectx*(0-(134)), aspecty*(0), aspectx*268, aspecty*8 ), string.Empty, MenuGuiSkin.customStyles[2] );
				GUI.EndGroup();
			}
		}


		GUI.EndGroup ();
		
		//buttons
		GUI.skin = GarageMenuFontSkin20;
		GUI.BeginGroup (new Rect (guioffsetx + aspectx*(57), yOffset + aspecty*406, aspectx*121, aspecty*55));
		if( GUI.Button(new Rect( aspectx*(0-512+474), aspecty*(0-512+168), aspectx*1024, aspecty*1024)
				,string.Empty, MenuGuiSkin.customStyles[1])//back
				)
		{												
			ButtonSound.PlayOneShot(ButtonSound.clip);
			gMain.OldState = stateManager[stateIndex];
			// Pops the state stack: it returns to whichever screen pushed Options and keeps
			// OldState as the screen being left.
			stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
		LabelStyle = GUI.skin.GetStyle ( "Label" );	
		LabelStyle.normal.textColor = new Color32( 255, 255, 0, 255 );
		// Passes no style, so the label uses GarageMenuFontSkin20's label style, which is the one
		// just recoloured yellow.
		GUI.Label( new Rect( 0, aspecty*0, aspectx*121, aspecty*55 ), "Back" );
		GUI.EndGroup ();
		
	}


}
