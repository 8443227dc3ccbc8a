/*
 * Checks the menu, menu_2 and gameover scenes through Play. Each test loads a scene and runs a
 * couple of frames so the scripts have drawn. It then clicks the drawn items by name and asserts
 * on script fields, global values, the loaded level name and Engine.events strings such as sound,
 * open, load and quit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the second menu and the game-over screen (jobs M, N and G).</summary>
public class MenuTests {
	
	/// <summary>
	/// Sets menu_lvl directly to open a screen without clicking through to it. The extra frame
	/// makes GUI.drawn hold that screen's buttons, which Play.Click looks up by name.
	/// </summary>
	static MainMenu OnScreen(int screen) {
		Play.Start("menu");
		Play.Frames(2);
		MainMenu menu = Play.Script<MainMenu>();
		menu.menu_lvl = screen;
		Play.Frames(1);
		return menu;
	}
	
	[Fact]
	public void M1_buttons_open_screens_and_click_once_each() {
		MainMenu menu = OnScreen(0);
		// Each pair is a button and the screen it should lead to. exit_ pressed twice goes to
		// screen 3 and then back to 0.
		foreach (var press in new[] { ("info_", 1), ("close_", 0), ("option_", 2), ("close_", 0), ("exit_", 3), ("exit_", 0), ("play_", 4), ("close_", 0) }) {
			// Clearing the events before each press lets every click be checked to give exactly
			// one sound.
			Engine.events.Clear();
			Play.Click(press.Item1);
			Assert.Equal(press.Item2, menu.menu_lvl);
			Assert.Equal(new[] { "sound click_ 0.5" }, Engine.events);
		}
	}
	
	[Fact]
	public void M2_info_buttons_open_three_pages() {
		OnScreen(1);
		foreach (string link in new[] { "VkButtonStyle", "Blog_", "Gplay_" }) Play.Click(link);
		// Distinct requires three different pages, not just three clicks.
		Assert.Equal(3, Engine.events.Where(e => e.StartsWith("open http")).Distinct().Count());
	}
	
	[Fact]
	public void M3_scrollbars_set_volumes_and_buttons_switch_full_screen() {
		OnScreen(2);
		// The first scrollbar drawn is taken as sound and the last as music.
		Drawn sound = GUI.drawn.First(d => d.kind == "HorizontalScrollbar"), music = GUI.drawn.Last(d => d.kind == "HorizontalScrollbar");
		Input.Press(sound.rect.x + sound.rect.width * 0.25f, sound.rect.y + 30);
		Play.Frames(1);
		Input.Press(music.rect.x + music.rect.width * 0.75f, music.rect.y + 10);
		Play.Frames(1);
		Input.Release();
		// A press a quarter of the way across the sound bar gives 0.25, and three quarters across
		// the music bar gives 0.75.
		Assert.Equal(0.25f, global.sound_volume, 3);
		Assert.Equal(0.75f, global.music_volume, 3);
		Play.Click("full_");
		Assert.True(Screen.fullScreen);
		Play.Click("wind_");
		Assert.False(Screen.fullScreen);
	}
	
	[Fact]
	public void M4_yes_on_the_quit_screen_quits() {
		OnScreen(3);
		Play.Click("Yes_");
		Assert.Contains("quit", Engine.events);
	}
	
	[Fact]
	public void M5_new_game_sets_the_starting_squad_and_loads_the_first_level() {
		OnScreen(4);
		global.coint = 999;
		// These values are set only to be overwritten: new_game_ must replace every one of them.
		global.hp_kody = 3;
		global.mike_ammo_775 = 1;
		global.eshly_weapon_up = 4;
		global.total_shot = 50;
		global.hero_activ = 3;
		Play.Click("new_game_");
		Assert.Equal("muvik_1", Application.loadedLevelName);
		Assert.Equal(new[] { 1, 0, 0, 100, 75, 100, 100, 75, 150 }, new[] { global.hero_activ, global.coint, global.point, global.hp_kody, global.hp_eshly, global.hp_mike, global.max_hp_kody, global.max_hp_eshly, global.max_hp_mike });
		Assert.Equal(new[] { 150, 90, 51, 1, 1 }, new[] { global.mike_ammo_9mm, global.mike_ammo_775, global.mike_ammo_plazmo, global.eshly_weapon_up, global.kody_weapon_int });
		Assert.Equal(0, global.total_shot);
	}
	
	/// <summary>
	/// Writes distinct values so that a restore cannot be mistaken for the defaults.
	/// </summary>
	static void Save(string level) {
		PlayerPrefs.SetString("name_lvl_save", level);
		PlayerPrefs.SetInt("point", 7);
		PlayerPrefs.SetInt("coint", 1234);
		PlayerPrefs.SetInt("kody_ammo_775", 40);
		PlayerPrefs.SetInt("eshly_ammo_9mm", 77);
		PlayerPrefs.SetInt("mike_weapon_up", 3);
		PlayerPrefs.SetInt("total_dead", 2);
	}
	
	static void AssertSaveRestored(string level) {
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(new[] { 7, 1234, 40, 77, 3, 2 }, new[] { global.point, global.coint, global.kody_ammo_775, global.eshly_ammo_9mm, global.mike_weapon_up, global.total_dead });
	}
	
	[Fact]
	public void M6_continue_restores_the_save_and_loads_its_level() {
		OnScreen(4);
		Save("lvl_1");
		Play.Click("old_game_");
		AssertSaveRestored("lvl_1");
	}
	
	[Fact]
	public void M6_continue_without_a_save_only_clicks() {
		MainMenu menu = OnScreen(4);
		// Only the level name is saved. PlayerPrefs.GetInt reads 0 for every other key, and
		// continue does nothing beyond its click.
		PlayerPrefs.SetString("name_lvl_save", "lvl_1");
		global.coint = 5;
		Engine.events.Clear();
		Play.Click("old_game_");
		Assert.Equal(new[] { "sound click_ 0.5" }, Engine.events);
		Assert.Equal(4, menu.menu_lvl);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(5, global.coint);
	}
	
	[Fact]
	public void M7_ui_scale_steps_until_the_layout_fits() {
		// At 1.5 times the default 1024 x 768, UiScale must settle near 1.5 within 10 frames.
		Play.Start("menu", 1536, 1152);
		Play.Frames(10);
		Assert.InRange(Play.Script<MainMenu>().UiScale, 1.4f, 1.6f);
	}
	
	[Fact]
	public void N1_play_starts_a_new_game_or_restores_the_save() {
		Play.Start("menu_2");
		// A save naming comix_5 does not restore anything: play_ starts a new game and resets the
		// coins.
		PlayerPrefs.SetString("name_lvl_save", "comix_5");
		global.coint = 999;
		Play.Frames(2);
		Play.Click("play_");
		Assert.Equal("muvik_1", Application.loadedLevelName);
		Assert.Equal(0, global.coint);
		
		// Play.Start clears PlayerPrefs and the global values, so the second half starts clean.
		Play.Start("menu_2");
		Save("lvl_1");
		Play.Frames(2);
		Play.Click("play_");
		AssertSaveRestored("lvl_1");
	}
	
	[Fact]
	public void N2_music_and_sound_buttons_mute_and_unmute() {
		Play.Start("menu_2");
		Play.Frames(2);
		foreach (string kind in new[] { "music", "sound" }) {
			// Each button swaps to its opposite name, which the next click looks up.
			Play.Click(kind + "_on");
			Assert.Equal(0, kind == "music" ? global.music_volume : global.sound_volume);
			Assert.True(Play.Shows(kind + "_off") && !Play.Shows(kind + "_on"));
			Play.Click(kind + "_off");
			Assert.Equal(1, kind == "music" ? global.music_volume : global.sound_volume);
			Assert.True(Play.Shows(kind + "_on"));
		}
	}
	
	[Fact]
	public void N3_links_rate_button_promo_and_quit() {
		Play.Start("menu_2");
		Play.Frames(2);
		Assert.False(Play.Shows("rate_me"));
		// The rate button is drawn only once rate_on is set and a frame has run.
		PlayerPrefs.SetInt("rate_on", 1);
		Play.Frames(1);
		_menu_2 menu = Play.Script<_menu_2>();
		Assert.InRange(menu.rnd_adv, 1, 9);
		// Exactly one promo is drawn, and it is named by rnd_adv.
		Assert.Single(GUI.drawn, d => d.what.StartsWith("AdPromoStyle"));
		foreach (string link in new[] { "rate_me", "FB_button", "Twit_button", "AdPromoStyle" + menu.rnd_adv }) Play.Click(link);
		Assert.Equal(4, Engine.events.Count(e => e.StartsWith("open http")));
		Play.Click("exit_");
		Assert.Contains("quit", Engine.events);
	}
	
	[Fact]
	public void G1_game_over_fits_the_screen_and_returns_to_the_menu() {
		Play.Start("gameover", 1280, 720);
		Play.Frames(30);
		Assert.InRange(Play.Script<gameover>().scale_2, 1.85f, 2.05f);
		// 600 frames of 1/60 s make 10 seconds, after which the game-over screen has returned to
		// the menu on its own.
		Play.Frames(570);
		Assert.Equal("menu", Application.loadedLevelName);
		
		// Each restart resets the shared state, so the Space key and the exit button are each
		// tested from a fresh scene.
		Play.Start("gameover");
		Play.Frames(2);
		Play.Key(KeyCode.Space);
		Assert.Equal("menu", Application.loadedLevelName);
		
		Play.Start("gameover");
		Play.Frames(2);
		Play.Click("button_exit");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
