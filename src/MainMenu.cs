/*
 * Draws an immediate-mode GUI menu whose visible screen is picked by menu_lvl, with 4 used for the
 * new-or-continue chooser. Buttons only change menu_lvl, the screen mode, the volumes or the
 * shared static global fields, and set clik_push, which the next Update turns into one click
 * sound. Update also steps UiScale, which multiplies every rectangle. Starting a game fills global
 * with fixed values or from PlayerPrefs, then loads a scene.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {
	
	public GUIStyle play_;
	public GUIStyle info_;
	public GUIStyle option_;
	public GUIStyle exit_;
	public GUIStyle close_;
	public GUIStyle Yes_;
	public GUIStyle VkButtonStyle;
	public GUIStyle Gplay_;
	public GUIStyle Blog_;
	public GUIStyle full_;
	public GUIStyle wind_;
	public Texture2D QuitConfirmTexture;
	public Texture2D Kursor_;
	public Texture2D LeftPanelTexture;
	public Texture2D RightPanelTexture;
	public Texture2D info_str;
	public Texture2D option_str;
	public GUISkin customSkin;
	public Texture2D game_vibor_win_;
	
	public GUIStyle new_game_;
	public GUIStyle old_game_;
	
	public int menu_lvl; // 0-menu 1-info 2-option 3-exit
	/// <summary>
	/// Left offset from centre, in unscaled units, of the quit screen's Yes button.
	/// </summary>
	public int x_pos;
	public int y_pos;
	public float scale_=2;
	public float sound_volume=0.5f;
	public float music_volume=0.5f;
	/// <summary>
	/// Set by a button press in OnGUI and cleared by the next Update after it plays the click, so
	/// each press sounds once.
	/// </summary>
	public bool clik_push;
	public AudioClip click_;
	public AudioClip muzon_;
	/// <summary>
	/// Scale for every menu rectangle; Update moves it in 0.1 steps, so from the default 0 it takes
	/// several frames to reach a visible size.
	/// </summary>
	public float UiScale;
	
	void Start () {
		music_volume=global.music_volume;
		sound_volume=global.sound_volume;
	}
	
	void Update () {
		
		// The three checks run in order and each sees the value the previous one left: UiScale
		// drops 0.1 when the screen is shorter than 773 or narrower than 1024 scaled units, and
		// rises 0.1 when it is both taller and wider. Example at 1024x768 with UiScale 0.5: 768 >
		// 386.5 and 1024 > 512 raise it to 0.6, and neither drop check fires.
		if(Screen.height<773*UiScale)
				{
				UiScale=UiScale-0.1f;
				}	
		
		if(Screen.height>773*UiScale){if(Screen.width>1024*UiScale)//1024
				{
				UiScale=UiScale+0.1f;
				}	}	
		
		if(Screen.width<1024*UiScale)//1024
				{
				UiScale=UiScale-0.1f;
				}			
		
		
		
		// Needs an AudioSource on this object; plays at the local sound volume.
		if(clik_push){audio.PlayOneShot(click_,sound_volume);}
		clik_push=false;
	}
	
	void OnGUI () {
		
		// Panel pieces are anchored to the bottom corners by subtracting scaled offsets from the
		// screen size.
		if(menu_lvl==0)
		{
			
			GUI.Label(new Rect(0, Screen.height-247*UiScale, 275*UiScale, 250*UiScale), LeftPanelTexture);
			GUI.Label(new Rect(Screen.width-250*UiScale, Screen.height-247*UiScale, 275*UiScale, 250*UiScale), RightPanelTexture);
			
			// Play only opens the chooser at menu_lvl 4; no game starts here.
			if(GUI.Button(new Rect(Screen.width-216*UiScale, Screen.height-216*UiScale, 110*UiScale, 110*UiScale), "", play_)){menu_lvl=4; clik_push=true;}//PLAY
			if(GUI.Button(new Rect(110*UiScale, Screen.height-219*UiScale, 110*UiScale, 110*UiScale), "", info_))
				{clik_push=true; menu_lvl=1;}//Info
			
			if(GUI.Button(new Rect(Screen.width-221*UiScale, Screen.height-104*UiScale, 110*UiScale, 110*UiScale), "", option_))
				{clik_push=true;menu_lvl=2;}//option
			
			
			
			if(GUI.Button(new Rect( 117*UiScale,Screen.height-109*UiScale, 110*UiScale, 110*UiScale), "", exit_))
				{clik_push=true;menu_lvl=3;}//exit
			
		}
		
		if(menu_lvl==1)
		{
			
			// Centred screens offset each rectangle from half the screen size, so they stay
			// centred at any resolution.
			GUI.Label(new Rect(Screen.width/2-242*UiScale, Screen.height/2-256*UiScale, 485*UiScale, 512*UiScale), info_str);
			
			if(GUI.Button(new Rect(Screen.width/2-148*UiScale, Screen.height/2-105*UiScale, 42*UiScale, 42*UiScale), "", VkButtonStyle))
				{clik_push=true; Application.OpenURL("http://vk.com/jalsavex");}
			
			if(GUI.Button(new Rect(Screen.width/2-194*UiScale, Screen.height/2-138*UiScale, 42*UiScale, 42*UiScale), "", Blog_))
				{clik_push=true; Application.OpenURL("http://jalsavex.blogspot.com/");}			
			
			if(GUI.Button(new Rect(Screen.width/2-99*UiScale, Screen.height/2-85*UiScale, 42*UiScale, 42*UiScale), "", Gplay_))
				{clik_push=true; Application.OpenURL("https://play.google.com/store/apps/developer?id=JalsaVex");}		
			
			if(GUI.Button(new Rect(Screen.width/2+112*UiScale, Screen.height/2+163*UiScale, 99*UiScale, 108*UiScale), "", close_))
				{clik_push=true; menu_lvl=0;}
			
			
		}
		if(menu_lvl==2)
		{
			GUI.Label(new Rect(Screen.width/2-256*UiScale, Screen.height/2-235*UiScale, 512*UiScale, 470*UiScale), option_str);
			
			if(GUI.Button(new Rect(Screen.width/2-125*UiScale, Screen.height/2+112*UiScale, 65*UiScale, 81*UiScale), "", full_))
				{clik_push=true;Screen.fullScreen=true;}//full
			
			if(GUI.Button(new Rect(Screen.width/2+43*UiScale, Screen.height/2+112*UiScale, 65*UiScale, 81*UiScale), "", wind_))
				{clik_push=true;Screen.fullScreen=false;}
			
			// The custom skin is set only around the two sliders, then reset to null so later
			// controls use the default skin.
			GUI.skin= customSkin;
			sound_volume=GUI.HorizontalScrollbar (new Rect (Screen.width/2-181*UiScale, Screen.height/2-4*UiScale, 316*UiScale, 43*UiScale), sound_volume, 0.1f, 0, 1);
			music_volume=GUI.HorizontalScrollbar (new Rect (Screen.width/2-128*UiScale, Screen.height/2-45*UiScale, 316*UiScale, 43*UiScale), music_volume, 0.1f, 0, 1);
			GUI.skin=null;
			
			
			// Written on every OnGUI pass while this screen is open, so slider changes apply at
			// once, before close is pressed.
			global.music_volume=music_volume;
			global.sound_volume=sound_volume;
			
			// Close re-reads the volumes from global, which already hold the slider values, then
			// returns to the main panel.
			if(GUI.Button(new Rect(Screen.width/2+112*UiScale, Screen.height/2+163*UiScale, 99*UiScale, 108*UiScale), "", close_))
				{music_volume=global.music_volume;sound_volume=global.sound_volume;clik_push=true;menu_lvl=0;}
			
		}
		
		if(menu_lvl==3)
		{
			GUI.Label(new Rect(Screen.width/2-162*UiScale, Screen.height/2-90*UiScale, 324*UiScale, 180*UiScale), QuitConfirmTexture);
			
			// exit_ is reused here as the No button and only returns to the main panel.
			if(GUI.Button(new Rect(Screen.width/2-149*UiScale, Screen.height/2-59*UiScale, 146.66666666f*UiScale, 146.66666666f*UiScale), "", exit_))
				{clik_push=true;	menu_lvl=0;}
			
			if(GUI.Button(new Rect(Screen.width/2-x_pos*UiScale, Screen.height/2-59*UiScale, 146.66666666f*UiScale, 146.66666666f*UiScale), "", Yes_))
				{clik_push=true;Application.Quit();}
			
		}
		if(menu_lvl==4)
		{
			GUI.Label(new Rect(Screen.width/2-170*UiScale, Screen.height/2-95*UiScale, 341*UiScale, 190*UiScale), game_vibor_win_);
			
			// Fresh start: every global stat gets a fixed value, for example hp_mike 100 against
			// max_hp_mike 150, and each hero gets 150, 90 and 51 rounds of the three ammo kinds.
			if(GUI.Button(new Rect(Screen.width/2-143*UiScale, Screen.height/2-49*UiScale, 121.90476190f*UiScale, 121.90476190f*UiScale), "", new_game_))
				{clik_push=true;
						global.hero_activ=1;
				global.coint=0;
				global.point=0;	
				global.hp_kody=100;
				global.hp_eshly=75;
				global.hp_mike=100;
				
				global.max_hp_kody=100;
				global.max_hp_eshly=75;
				global.max_hp_mike=150;
				
				global.act_kody=false;
				global.act_eshly=false;
				global.act_mike=false;
				
				global.open_shop=false;
				global.open_menu=false;
				
				global.kody_ammo_9mm=150;
				global.kody_ammo_775=90;
				global.kody_ammo_plazmo=51;
				global.kody_weapon_up=1;
				
				global.eshly_ammo_9mm=150;
				global.eshly_ammo_775=90;
				global.eshly_ammo_plazmo=51;
				global.eshly_weapon_up=1;
				
				global.mike_ammo_9mm=150;
				global.mike_ammo_775=90;
				global.mike_ammo_plazmo=51;
				global.mike_weapon_up=1;
				
				global.kody_weapon_int=1;
				global.eshly_weapon_int=1;
				global.mike_weapon_int=1;
				
				global.open_menu=false;
				
				
				global.total_shot=0;
				global.total_kill_zomb=0;
				global.total_damag_in=0;
				global.total_damag_zomb=0;
				global.total_hel=0;
				global.total_dead=0;
				// Resets all input axes and buttons to neutral before the scene load.
				Input.ResetInputAxes(); 
						Application.LoadLevel("muvik_1");
				}
			
			if(GUI.Button(new Rect(Screen.width/2+13*UiScale, Screen.height/2-49*UiScale, 121.90476190f*UiScale, 121.90476190f*UiScale), "", old_game_))
				{clik_push=true;
						// GetInt returns 0 for a missing key, so with no save, or a save holding 0
						// points, this button only plays the click.
						if(PlayerPrefs.GetInt("point")!=0)
				{
					// Stats, ammo and weapon levels are read from PlayerPrefs keys named like the
					// global fields; hero_activ and the act_, open_shop and open_menu flags are
					// reset instead.
					global.hero_activ=1;
				global.coint=PlayerPrefs.GetInt("coint");
				global.point=PlayerPrefs.GetInt("point");	
				global.hp_kody=PlayerPrefs.GetInt("hp_kody");
				global.hp_eshly=PlayerPrefs.GetInt("hp_eshly");
				global.hp_mike=PlayerPrefs.GetInt("hp_mike");
				
				global.max_hp_kody=PlayerPrefs.GetInt("max_hp_kody");
				global.max_hp_eshly=PlayerPrefs.GetInt("max_hp_eshly");
				global.max_hp_mike=PlayerPrefs.GetInt("max_hp_mike");
				
				global.act_kody=false;
				global.act_eshly=false;
				global.act_mike=false;
				
				global.open_shop=false;
				global.open_menu=false;
				
				global.kody_ammo_9mm=PlayerPrefs.GetInt("kody_ammo_9mm");
				global.kody_ammo_775=PlayerPrefs.GetInt("kody_ammo_775");
				global.kody_ammo_plazmo=PlayerPrefs.GetInt("kody_ammo_plazmo");
				global.kody_weapon_up=PlayerPrefs.GetInt("kody_weapon_up");
				
				global.eshly_ammo_9mm=PlayerPrefs.GetInt("eshly_ammo_9mm");
				global.eshly_ammo_775=PlayerPrefs.GetInt("eshly_ammo_775");
				global.eshly_ammo_plazmo=PlayerPrefs.GetInt("eshly_ammo_plazmo");
				global.eshly_weapon_up=PlayerPrefs.GetInt("eshly_weapon_up");
				
				global.mike_ammo_9mm=PlayerPrefs.GetInt("mike_ammo_9mm");
				global.mike_ammo_775=PlayerPrefs.GetInt("mike_ammo_775");
				global.mike_ammo_plazmo=PlayerPrefs.GetInt("mike_ammo_plazmo");
				global.mike_weapon_up=PlayerPrefs.GetInt("mike_weapon_up");
				
				global.kody_weapon_int=PlayerPrefs.GetInt("kody_weapon_int");
				global.eshly_weapon_int=PlayerPrefs.GetInt("eshly_weapon_int");
				global.mike_weapon_int=PlayerPrefs.GetInt("mike_weapon_int");
				
				global.open_menu=false;
				
				
				global.total_shot=PlayerPrefs.GetInt("total_shot");
				global.total_kill_zomb=PlayerPrefs.GetInt("total_kill_zomb");
				global.total_damag_in=PlayerPrefs.GetInt("total_damag_in");
				global.total_damag_zomb=PlayerPrefs.GetInt("total_damag_zomb");
				global.total_hel=PlayerPrefs.GetInt("total_hel");
				global.total_dead=PlayerPrefs.GetInt("total_dead");
				
				
				Application.LoadLevel(PlayerPrefs.GetString("name_lvl_save"));
				}}
			
			
			if(GUI.Button(new Rect(Screen.width/2+125*UiScale, Screen.height/2+65*UiScale, 66*UiScale, 72*UiScale), "", close_))
				{clik_push=true;menu_lvl=0;}
			
		}
		
		
		
	}
}
