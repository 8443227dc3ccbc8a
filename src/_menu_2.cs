/*
 * Draws a single-screen immediate-mode GUI menu, since OnGUI draws only while menu_lvl is 0. Play
 * starts a fresh game or continues from PlayerPrefs depending on the saved scene name, filling the
 * shared static global fields before loading a scene. Other buttons quit, toggle music and sound
 * by writing 0 or 1 to the global volumes, or open external pages, including one promo picked once
 * in Start. Presses set clik_push, which the next Update turns into one click sound.
 */
using UnityEngine;

[System.Serializable]
public class _menu_2 : MonoBehaviour {
	
	public GUIStyle play_;
	public GUIStyle exit_;
	public GUIStyle close_;
	public GUIStyle VkButtonStyle;
	public GUIStyle Gplay_;
	public GUIStyle Blog_;
	
	
	public int menu_lvl;
	public int x_pos;
	public int y_pos;
	public float scale_=2;
	public float sound_volume=0.5f;
	public float music_volume=0.5f;
	public bool clik_push;
	public AudioClip click_;
	public AudioClip muzon_;
	public float UiScale;
	
	public GUIStyle AdPromoStyle1;
	public GUIStyle AdPromoStyle2;
	public GUIStyle AdPromoStyle3;
	public GUIStyle AdPromoStyle4;
	public GUIStyle AdPromoStyle5;
	public GUIStyle AdPromoStyle6;
	public GUIStyle AdPromoStyle7;
	public GUIStyle AdPromoStyle8;
	public GUIStyle AdPromoStyle9;
	
	public GUIStyle FB_button;
	public GUIStyle Twit_button;
	public GUIStyle music_on;
	public GUIStyle music_off;
	/// <summary>
	/// Toggle state for the music button, starting true; it picks which of the two styles draws and
	/// flips on each press.
	/// </summary>
	public bool music_p=true;
	
	public GUIStyle sound_on;
	public GUIStyle sound_off;
	public bool sound_p=true;
	/// <summary>
	/// Chosen once in Start and kept, so the same promo shows until this object is recreated.
	/// </summary>
	public int rnd_adv;
	
	public GUIStyle rate_me;
	
	void Start () {
		
		// The int overload of Random.Range excludes its upper bound, giving 1 to 9; 1 to 8 match
		// one promo each and 9 falls to the >= 9 branch.
		rnd_adv=Random.Range(1,10);
		
		
		music_volume=global.music_volume;
		sound_volume=global.sound_volume;
	}
	
	void Update () {
		
		// Same stepping as the other menu. From the default 0 at 1280x720, the shrink check fails,
		// the grow check passes (720 > 0, 1280 > 0) giving 0.1, and 1280 < 102.4 fails, so the
		// first frame ends at 0.1.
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
		
		
		
		// Plays through this object's AudioSource, then clears the flag so each press sounds once.
		if(clik_push){audio.PlayOneShot(click_,sound_volume);}
		clik_push=false;
	}
	
	void OnGUI () {
		
		if(menu_lvl==0)
		{
			
			// The Play button is 1.7 times its base size and its offset is smaller than its size,
			// so it runs past the bottom-right corner: at UiScale 1 it starts 326.4 px in from
			// each edge and is 374 px square.
			if(GUI.Button(new Rect(Screen.width-(192*UiScale)*1.7f, Screen.height-(192*UiScale)*1.7f, (220*UiScale)*1.7f, (220*UiScale)*1.7f), "", play_))
				{if(PlayerPrefs.GetString("name_lvl_save")==string.Empty||PlayerPrefs.GetString("name_lvl_save")=="comix_5"){
						// Fresh start, taken when the saved scene name is empty, which GetString
						// returns for a missing key, or equals comix_5; global gets the same fixed
						// values as a new game.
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
				Input.ResetInputAxes(); 
						Application.LoadLevel("muvik_1");
				
						
						}
						else
						{
							// Continue path: no point check is made here, so keys missing from
							// PlayerPrefs load as 0; hero_activ and the act_, open_shop and
							// open_menu flags are reset rather than read.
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
				
							
							// Loads whatever scene name was saved, which the condition above
							// guarantees is neither empty nor comix_5.
							Application.LoadLevel(PlayerPrefs.GetString("name_lvl_save"));
						}
				
				clik_push=true;}//PLAY
			
			// Exit sits at the top-right corner and overhangs the right edge by 10 scaled units
			// (offset 210, width 220).
			if(GUI.Button(new Rect(Screen.width-210*UiScale, 0, 220*UiScale, 220*UiScale), "", exit_))
				{clik_push=true; Application.Quit();}
			
			// Muting writes 0 to global.music_volume and unmuting writes 1.0, so any earlier level
			// is replaced by full volume.
			if(music_p)
			{
				if(GUI.Button(new Rect(55*UiScale, 155*UiScale, 128*UiScale, 128*UiScale), "", music_on))
					{clik_push=true; global.music_volume=0;music_p=false;}
			}
			else
			{
				if(GUI.Button(new Rect(55*UiScale, 155*UiScale, 128*UiScale, 128*UiScale), "", music_off))
					{clik_push=true; global.music_volume=1.0f;music_p=true;}	
			}
			
			
			
			// Sound works the same way on global.sound_volume, with its own flag sound_p.
			if(sound_p)
			{
			if(GUI.Button(new Rect(55*UiScale, 300*UiScale, 128*UiScale, 128*UiScale), "", sound_on))
					{clik_push=true; global.sound_volume=0;sound_p=false;}		
			}
			else
			{
				if(GUI.Button(new Rect(55*UiScale, 300*UiScale, 128*UiScale, 128*UiScale), "", sound_off))
					{clik_push=true; global.sound_volume=1.0f;sound_p=true;}	
			}
			
			// The rate button shows only while PlayerPrefs holds 1 under rate_on; it is 400 by 117
			// scaled units, centred horizontally on the bottom edge.
			if(PlayerPrefs.GetInt("rate_on")==1)
			{
				if(GUI.Button(new Rect(Screen.width/2-(200*UiScale), Screen.height-(117*UiScale), (400*UiScale), (117*UiScale)), "", rate_me))
				{clik_push=true; Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.zombhot");}
			}
			
			
			
			// Social buttons are 96 scaled units square (128 times 0.75), at x 20 and 140.
			if(GUI.Button(new Rect(20*UiScale, (20*UiScale), (128*UiScale)*0.75f, (128*UiScale)*0.75f), "", FB_button)){
				clik_push=true; Application.OpenURL("http://www.facebook.com/Valratia");}
			
			if(GUI.Button(new Rect(140*UiScale, (20*UiScale), (128*UiScale)*0.75f, (128*UiScale)*0.75f), "", Twit_button)){
				clik_push=true; Application.OpenURL("http://www.twitter.com/ValraTia");}			
			
			
			
			// All promo buttons share one slot, 192 scaled units square (128 times 1.5), whose top
			// sits 207 units (138 times 1.5) above the bottom, leaving 15 units below; only the
			// branch matching rnd_adv draws.
			if(rnd_adv==1)
			{if(GUI.Button(new Rect(10*UiScale,Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle1))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.catchup");	}		
			}
			
			if(rnd_adv==2)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f,(128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle2))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.fenririo.shootnscroll3d");	}		
			}
			
			if(rnd_adv==3)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle3))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.thesignhd");	}		
			}
			
			
			if(rnd_adv==4)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle4))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.slim");	}		
			}
			
			
			if(rnd_adv==5)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle5))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.spaceattack");	}		
			}
			
			
			if(rnd_adv==6)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle6))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.galvolor.GravityStorm");	}		
			}
			
			
			if(rnd_adv==7)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle7))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.island");	}		
			}
			
			if(rnd_adv==8)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle8))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.fenririo.shootnscroll3d");	}		
			}
			
			
			if(rnd_adv>=9)
			{if(GUI.Button(new Rect(10*UiScale, Screen.height-(138*UiScale)*1.5f, (128*UiScale)*1.5f, (128*UiScale)*1.5f), "", AdPromoStyle9))
				{clik_push=true;Application.OpenURL("https://play.google.com/store/apps/details?id=com.valratia.thesignhd");	}		
			}
			
		}
		
	}
}
