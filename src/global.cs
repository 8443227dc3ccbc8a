using UnityEngine;

/// <summary>
/// Shared game state, read and written by every script as static fields. The ints start at the
/// new-game values that MainMenu's new_game_ button sets, so a level started on its own is
/// playable; everything else starts at 0 or false.
/// </summary>
public class global {
	
	public static float music_volume=0.5f;
	public static float sound_volume=0.5f;
	public static float gl_scale;
	
	public static int hero_activ=1;
	public static int coint;
	public static int point;
	public static int hp_kody=100;
	public static int hp_eshly=75;
	public static int hp_mike=100;
	public static int max_hp_kody=100;
	public static int max_hp_eshly=75;
	public static int max_hp_mike=150;
	
	public static int kody_ammo_9mm=150;
	public static int kody_ammo_775=90;
	public static int kody_ammo_plazmo=51;
	public static int kody_weapon_up=1;
	public static int kody_weapon_int=1;
	
	public static int eshly_ammo_9mm=150;
	public static int eshly_ammo_775=90;
	public static int eshly_ammo_plazmo=51;
	public static int eshly_weapon_up=1;
	public static int eshly_weapon_int=1;
	
	public static int mike_ammo_9mm=150;
	public static int mike_ammo_775=90;
	public static int mike_ammo_plazmo=51;
	public static int mike_weapon_up=1;
	public static int mike_weapon_int=1;
	
	public static int total_shot;
	public static int total_kill_zomb;
	public static int total_damag_in;
	public static int total_damag_zomb;
	public static int total_hel;
	public static int total_dead;
	
	public static bool act_kody;
	public static bool act_eshly;
	public static bool act_mike;
	public static bool open_shop;
	public static bool open_menu;
	public static bool dognat_g;
	public static bool reload_all_g;
	public static bool reload_g;
	
	public static bool kody_ammo_9mm_up;
	public static bool kody_ammo_775_up;
	public static bool kody_ammo_plazmo_up;
	public static bool eshly_ammo_9mm_up;
	public static bool eshly_ammo_775_up;
	public static bool eshly_ammo_plazmo_up;
	public static bool mike_ammo_9mm_up;
	public static bool mike_ammo_775_up;
	public static bool mike_ammo_plazmo_up;
}
