/*
 * Draws the options panel and applies its settings in the same call. Music and sound sliders set
 * AudioSource volumes on scene objects found by name. An HQ terrain toggle swaps the terrain
 * shader when it changes. A tilt steering toggle shows a sensitivity slider and a live bar fed by
 * a low-pass filtered accelerometer reading. The back button pops the state stack the same way as
 * the coin shop's.
 */
using UnityEngine;
public partial class GuiMain : MonoBehaviour
{
	public void OptionsMenu_iphone()
	{

		// Filter factor for LowPassFilterAccelerometer. For example, with an interval of 0.02 and
		// a kernel width of 0.5 it is 0.02 / 0.5 = 0.04.
		LowPassFilterFactor = AccelerometerUpdateInterval / (1.0f - gMain.LowPassKernelWidthInSeconds);
		Vector3 CurrentAccelerometerData = LowPassFilterAccelerometer();
		// Only the filtered y axis is used, multiplied by gMain.dDeviceOrientetion; the tilt bar
		// below reads this value.
		gMain.AcceleratorValue = gMain.dDeviceOrientetion * CurrentAccelerometerData.y;
		
		int YOffset;
		YOffset = 65;
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*267,YOffset+aspecty*96,aspectx*324, aspecty*287));
		
		GUI.Label(new Rect(aspectx*-683, aspecty*-628,aspectx*1024, aspecty*1024), string.Empty,MenuGuiSkin.customStyles[0]);
		
		//******************** OPTION MENU
		
		GUI.skin = MenuGuiSkin;

		// Both sliders run from 0 to 100 and are divided by 100 below to give an AudioSource
		// volume from 0 to 1; for example, 50 becomes 0.5.
		gMain.MusicValue = GUI.HorizontalSlider(new Rect(aspectx*18,aspecty*30,aspectx*289,aspecty*46),
		                               (float)gMain.MusicValue,0,100.0f);
		
		gMain.SoundFxValue = GUI.HorizontalSlider(new Rect(aspectx*18,aspecty*85,aspectx*289,aspecty*46),
		                                 (float)gMain.SoundFxValue,0,100.0f);
		
		// Tested before the toggle further down is drawn, so this uses the previous call's value.
		// Switching tilt steering shows or hides the slider on the next GUI pass.
		if(gMain.bEnableAccelerator == true)
		{
		 gMain.LowPassKernelWidthInSeconds = GUI.HorizontalSlider(new Rect(aspectx*18,aspecty*240,aspectx*289,aspecty*46),
		                                                                   (float)gMain.LowPassKernelWidthInSeconds,0.001f,1.0f);
		}
		
		gMain.HqTerrain = GUI.Toggle(new Rect(aspectx*35,aspecty*130,32,32),
		                                                     gMain.HqTerrain,string.Empty);
		
		gMain.bEnableAccelerator = GUI.Toggle(new Rect(aspectx*35,aspecty*170,32,32),
		                                      gMain.bEnableAccelerator,string.Empty);
		
		// Looked up by name on every call. A missing object is skipped by the checks below, so a
		// renamed object stops following the sliders without any error.
		GameObject MainMusic = GameObject.Find("MainMusic");
		
		GameObject MainCamera = GameObject.Find("Main Camera");
		GameObject ConnectSound = GameObject.Find("ConnectSound");
		GameObject buttonSound = GameObject.Find("buttonSound");
		GameObject LevelOverSound = GameObject.Find("LevelOverSound");
		GameObject CoinSound = GameObject.Find("CoinSound");
		
		if(MainMusic)
		{
		  MainMusic.audio.volume =  (float)gMain.MusicValue/100.0f;
		}
		
		
		if(MainCamera)
		{
		  AudioSource SfxMain = MainCamera.GetComponent<AudioSource>();
		
		  if(SfxMain)
		  {
		    SfxMain.volume =  (float)gMain.SoundFxValue/100.0f;
		  }
		}
		
		if(ConnectSound)
		{
		  ConnectSound.audio.volume =  (float)gMain.SoundFxValue/100.0f;
		}
		
		if(buttonSound)
		{
		  buttonSound.audio.volume =  (float)gMain.SoundFxValue/100.0f;
		}
						
		if(LevelOverSound)
		{
		  LevelOverSound.audio.volume =  (float)gMain.SoundFxValue/100.0f;
		}
		
		if(CoinSound)
		{
		  CoinSound.audio.volume =  (float)gMain.SoundFxValue/100.0f;
		}
				
		// Runs only when the toggle differs from the value recorded last time, so the shader swap
		// happens once per change instead of on every call.
		if(OldHqTerrain != gMain.HqTerrain)
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			OldHqTerrain = gMain.HqTerrain;
			
			GameObject terrain = GameObject.Find ("terrain2");	
					
			if(gMain.HqTerrain == true)
			{
				if(terrain)
				{
				   Shader DiffuseDetail = Shader.Find("Diffuse Detail");
				   // Loaded from a Resources path, then tiled 20 times in each direction over the
				   // terrain material as its detail map.
				   Texture DetailTexture = (Texture)Resources.Load("terrain/detailtexture/tractor_detail2");
					
				   terrain.renderer.material.shader = DiffuseDetail;
				   terrain.renderer.material.SetTexture("_Detail",DetailTexture);
				   terrain.renderer.material.SetTextureScale("_Detail",new Vector2(20f,20f));
				}
			}
			else
			{
					Shader DiffuseMobile = Shader.Find("Mobile/Diffuse");		
					if(terrain)
					{
					   terrain.renderer.material.shader = DiffuseMobile;
					}
			}

		
		}
		
		GUI.skin = MainMenuFont10;
		GUIStyle headerText;
		headerText = GUI.skin.GetStyle("Label");					
		// Changes the skin's shared Label style to yellow and centred for these headings; the left
		// alignment below also persists into later labels.
		headerText.normal.textColor = new Color32(255,255,0,255);
		headerText.alignment = TextAnchor.MiddleCenter;
		
		GUI.Label(new Rect(0,aspecty*-2,aspectx*324,aspecty*50),"MUSIC");
		GUI.Label(new Rect(0,aspecty*50,aspectx*324,aspecty*50),"SOUND FX");
		
		if(gMain.bEnableAccelerator == true)
		{		  
		 GUI.Label(new Rect(0,aspecty*190,aspectx*324,aspecty*50),"SENSITIVITY");
		}
		
		headerText.normal.textColor = new Color32(255,255,0,255);
		headerText.alignment = TextAnchor.MiddleLeft;
		
		GUI.Label(new Rect(aspectx*80,aspecty*126,aspectx*324,aspecty*50),"HQ TERRAIN");
		GUI.Label(new Rect(aspectx*80,aspecty*166,aspectx*324,aspecty*50),"TILT STEERING");
		
		if(gMain.bEnableAccelerator == true)
		{		  
   		  // The bar grows from x = 154 toward the tilt side, up to 134 units per unit of tilt. At
   		  // -0.5 the group starts at 87 with width 67, and the 268-wide image is offset to -67, so
   		  // its centre meets the group's right edge at 154. At +0.5 the group starts at 154 and
   		  // the image's centre meets its left edge.
   		  if(gMain.AcceleratorValue <= 0.0f)
		  {
		    GUI.BeginGroup(new Rect(aspectx*(154.0f + gMain.AcceleratorValue*134),aspecty*225,
								    aspectx*(Mathf.Abs(gMain.AcceleratorValue)*134),aspecty*8));
		    
   		    GUI.Label(new Rect(aspectx*(-134-(gMain.AcceleratorValue*134)),aspecty*   0,aspectx*268, aspecty*8),
		           string.Empty,MenuGuiSkin.customStyles[2]);
		  }
		  else
		  {
		    GUI.BeginGroup(new Rect(aspectx*154.0f,aspecty*225,
								    aspectx*(gMain.AcceleratorValue*134),aspecty*8));
		    
   		    GUI.Label(new Rect(aspectx*(-134),aspecty*   0,aspectx*268, aspecty*8),
		           string.Empty,MenuGuiSkin.customStyles[2]);
		  }
		  // Closes the tilt bar group; the next EndGroup closes the panel group, so the bar's
		  // coordinates are relative to the panel.
		  GUI.EndGroup();
		}
		  GUI.EndGroup();

		//******************** BACK BUTTON
		
		GUI.skin = MainMenuFont10;
		
		GUI.BeginGroup(new Rect(guioffsetx+aspectx*57,
		                        YOffset+aspecty*406,aspectx*121,aspecty*55));
		
		if(GUI.Button(new Rect(aspectx* -38,aspecty* -344,aspectx*1024, aspecty*1024), string.Empty, MenuGuiSkin.customStyles[1]))
		{
			ButtonSound.PlayOneShot(ButtonSound.clip);
			// Same pop as the coin shop's back button: OldState gets the current state and
			// stateIndex steps down one.
			gMain.OldState = stateManager[stateIndex];
			stateIndex--;
			gMain.GameState = stateManager[stateIndex];
		}
		
		headerText = GUI.skin.GetStyle("Label");

		headerText.normal.textColor = new Color32(255,255,0,255);

		GUI.Label(new Rect(0,aspecty*0,aspectx*  121,aspecty*55),"Back");
		
		GUI.EndGroup();
		
	}

}
