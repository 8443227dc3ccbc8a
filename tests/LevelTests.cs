/*
 * Checks lvl_1 end to end through Play, as a user would drive it. Each test resets the shared
 * state and loads the scene, runs engine frames, and feeds clicks and keys through Input. It then
 * asserts on global fields, hero fields, object positions, GUI.drawn names and Engine.events
 * strings. Many asserts hold only after enough frames for NavMeshAgent steps or the scripts' own
 * timers, so a shorter Frames count can break them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>lvl_1: the camera and HUD (camera_upr) with its three heroes (hero_go), jobs L1-L10.</summary>
public class LevelTests {
	
	/// <summary>
	/// Runs 15 frames so the scene's scripts have started before a test acts. Tests that must
	/// change global values before any frame, such as the weapon tiers in L5 and L7, call
	/// Play.Start themselves instead.
	/// </summary>
	static void Level() {
		Play.Start("lvl_1");
		Play.Frames(15);
	}
	
	/// <summary>
	/// Matches whole names, so a name drawn once for each hero counts 3.
	/// </summary>
	static int Count(string what) { return GUI.drawn.Count(d => d.what == what); }
	
	/// <summary>
	/// Instantiate records every clone as "spawn NAME(Clone) at POSITION", and Play.Start clears
	/// the events, so this counts the bullets fired since the scene loaded.
	/// </summary>
	static int Shots() { return Engine.events.Count(e => e.StartsWith("spawn PistolBulletPrefab(Clone)")); }
	
	[Fact]
	public void L1_hud_shows_bars_coins_portraits_rounds_and_revive_bar() {
		Level();
		Play.Hero(2).Health = 30;
		Play.Hero(3).Health = 0;
		global.coint = 321;
		Play.Frames(2);
		camera_upr upr = Play.Script<camera_upr>();
		float s = upr.ScreenScale, u = upr.UiScale;
		// Each width is 70 times both scales times health over the hero's maximum. With both
		// scales at 1, hero 1 gets 70 for 100 of 100, hero 2 gets ceil(2100 / 75) = 28 for 30 of
		// 75, and hero 3 at 0 health gets 0.
		Assert.Equal(new[] { Mathf.Ceil((70 * s * u * 100) / 100), Mathf.Ceil((70 * s * u * 30) / 75), 0 }, GUI.drawn.Where(d => d.what == "hp_textur").Select(d => d.rect.width));
		// A labelled draw is named by its style followed by the label in quotes.
		Assert.True(Play.Shows("coint_st \"321\""));
		// Hero 1 is active, hero 2 can be chosen and hero 3 is at 0 health, so each kind of
		// portrait appears once.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("hero_act"), Count("button_hero"), Count("dead_pers") });
		Assert.Equal(3, Count("info_text_st \"6\""));
		Assert.Equal(3, Count("info_text_st_W \"150\""));
		Assert.Equal(3, Count("weapon_Pistol_T"));
		Assert.True(Play.Shows("red_line") && Play.Shows("chehol_"));
	}
	
	[Fact]
	public void L2_keys_portraits_and_capsules_choose_the_hero() {
		Level();
		Play.Key(KeyCode.Alpha2);
		Assert.Equal(2, global.hero_activ);
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(n => Play.Thing("cel_ring" + n).activeSelf));
		// Play.Click takes the last button_hero drawn, which here chooses hero 3.
		Play.Click("button_hero");
		Assert.Equal(3, global.hero_activ);
		// The click lands on the ground under hero 1, so it chooses that hero instead of moving
		// the active one.
		Play.ClickWorld(0, 0);
		Assert.Equal(1, global.hero_activ);
		Assert.Equal("materials[1]", Play.Thing("Selector1").GetComponent<Renderer>().sharedMaterial.name);
		Assert.Equal(0, Play.Script<Activ_GO>("Selector2").index);
	}
	
	[Fact]
	public void L3_terrain_click_moves_the_hero_and_the_rig_follows_and_turns() {
		Level();
		// ClickWorld projects (4, 3) with the main camera and flips y, because GUI y runs down
		// while screen y runs up.
		Play.ClickWorld(4, 3);
		Assert.Equal(new Vector3(4, 0.1f, 3), Play.Thing("hero_point_1").transform.position);
		// If the agent keeps the default speed of 3.5 with no stopping distance, 120 frames of
		// 1/60 s cover 7 units, more than the 5 from the origin to (4, 3). Step sets x and z to
		// the destination exactly on the last step, so an exact equality can hold.
		Play.Frames(120);
		Transform hero = Play.Thing("Capsule1").transform, rig = Play.Thing("camera_rig").transform;
		Assert.Equal(new Vector3(4, 0.1f, 3), hero.position);
		Assert.True(Vector3.Distance(rig.position, hero.position) < 0.1f);
		Drawn left = Play.Drawn("button_left");
		// The turn button is held down through 5 frames rather than clicked, and the yaw is
		// checked one frame after release.
		Input.Press(left.rect.x + 5, left.rect.y + 5);
		Play.Frames(5);
		Input.Release();
		Play.Frames(1);
		Assert.Equal(15, rig.eulerAngles.y, 2);
	}
	
	[Fact]
	public void L3_world_clicks_skip_the_side_and_bottom_strips() {
		Level();
		Transform point = Play.Thing("hero_point_1").transform;
		// (100, 300) falls in the side strip and 50 px above the bottom falls in the bottom strip,
		// so neither click moves the marker. A click 150 px above the bottom does move it.
		Play.Click(100, 300);
		Play.Click(500, Screen.height - 50);
		Assert.Equal(new Vector3(0, 0.1f, 0), point.position);
		Play.Click(500, Screen.height - 150);
		Assert.NotEqual(new Vector3(0, 0.1f, 0), point.position);
		Vector3 before = point.position;
		Rect portrait = Play.Drawn("button_hero").rect;
		// Clicking a portrait chooses a hero and must not also send the marker there.
		Play.Click(portrait.x + 5, portrait.y + 5);
		Assert.Equal(before, point.position);
	}
	
	[Fact]
	public void L4_clicked_enemy_is_shot_until_its_hp_is_gone() {
		Level();
		Vector3 enemy = Camera.main.WorldToScreenPoint(new Vector3(8, 0, 6));
		// Using Input.Click instead of Play.Click lets the test check each frame. After one frame
		// the click has set act_kody, and after the second the hero has its target.
		Input.Click(enemy.x, Screen.height - enemy.y);
		Play.Frames(1);
		Assert.True(global.act_kody);
		Play.Frames(1);
		hero_go hero = Play.Hero(1);
		Assert.Same(Play.Thing("agresor").transform, hero.agressor_cel_);
		Assert.Equal(1, Play.Script<agresor>().index);
		Play.Frames(120);
		Assert.True(hero.atake_);
		// LookAt gives atan2(8, 6) = 53.13 degrees of yaw from the origin toward the enemy at (8,
		// 6).
		Assert.Equal(53.13f, hero.transform.eulerAngles.y, 1);
		Assert.Equal(3, Shots());
		Assert.Equal(3, global.total_shot);
		Assert.Contains("spawn sound_piu_piu(Clone) at (0.00, 0.10, 0.00)", Engine.events);
		Play.Script<agresor>().hp_ = 0;
		Play.Frames(1);
		// Object's implicit bool is false for both null and destroyed objects, so Assert.False
		// passes whether the target was cleared or destroyed.
		Assert.False(hero.agressor_cel_);
		Assert.False(hero.atake_);
	}
	
	[Fact]
	public void L4_heroes_take_near_enemies_and_barrels_and_moving_stops_fire() {
		Level();
		// Placed near hero 2 only, the enemy is taken as a target by that hero alone.
		Play.Move("agresor", 7.5f, -1);
		Play.Frames(2);
		Assert.Same(Play.Thing("agresor").transform, Play.Hero(2).agressor_cel_);
		Assert.False(Play.Hero(1).agressor_cel_ || Play.Hero(3).agressor_cel_);
		Play.ClickWorld(-8, 6);
		hero_go hero = Play.Hero(1);
		Assert.Same(Play.Thing("bochka").transform, hero.bochka_cel_);
		Assert.Equal(1, Play.Script<agresor_>().index);
		Play.Frames(60);
		Assert.True(hero.atake_);
		// A new ground click moves hero 1. For the next 20 frames it neither attacks nor fires, so
		// total_shot stays where it was.
		Play.ClickWorld(-3, 3);
		int shots = global.total_shot;
		Play.Frames(20);
		Assert.False(hero.atake_);
		Assert.Equal(shots, global.total_shot);
	}
	
	[Fact]
	public void L5_weapon_tables_and_reloads() {
		Play.Start("lvl_1");
		global.kody_weapon_up = 3;
		global.eshly_weapon_up = 4;
		Play.Frames(160);
		hero_go kody = Play.Hero(1), eshly = Play.Hero(2), mike = Play.Hero(3);
		// Loaded rounds are split between magazin and ochered, so their sum is a full magazine.
		// The reserve zapas matches the global ammo for that weapon.
		Assert.Equal(new[] { 3, 30, 60, 30 }, new[] { kody.ochered_save, kody.magazin_save, kody.zapas, kody.magazin + kody.ochered });
		Assert.Equal(new[] { 1, 17, 34, 17 }, new[] { eshly.ochered_save, eshly.magazin_save, eshly.zapas, eshly.magazin + eshly.ochered });
		Assert.Equal(60, global.kody_ammo_775);
		Assert.Equal(34, global.eshly_ammo_plazmo);
		// R puts kody's loaded rounds back into the reserve, 60 + 30 = 90, and leaves hero 2
		// alone.
		Play.Key(KeyCode.R);
		Assert.Equal(new[] { 90, 0, 0 }, new[] { kody.zapas, kody.magazin, kody.ochered });
		Assert.Equal(34, eshly.zapas);
		Input.Key(KeyCode.LeftShift, true);
		// With LeftShift held, R does the same for hero 2: 34 + 17 = 51.
		Play.Key(KeyCode.R);
		Input.Key(KeyCode.LeftShift, false);
		Assert.Equal(new[] { 51, 0, 0 }, new[] { eshly.zapas, eshly.magazin, eshly.ochered });
		Play.Frames(160);
		Assert.True(mike.magazin + mike.ochered > 0);
		int rounds = mike.zapas + mike.magazin + mike.ochered;
		Play.Click("button_reload_all");
		// reload_all keeps mike's total rounds but moves all of them back into the reserve.
		Assert.Equal(new[] { rounds, 0, 0 }, new[] { mike.zapas, mike.magazin, mike.ochered });
		Play.Frames(160);
		Assert.All(new[] { kody, eshly, mike }, h => Assert.True(h.magazin + h.ochered > 0));
		Play.Click("button_reload_all");
		Assert.All(new[] { kody, eshly, mike }, h => Assert.Equal(0, h.magazin + h.ochered));
	}
	
	[Fact]
	public void L5_a_short_reserve_or_magazine_gives_what_is_left() {
		Play.Start("lvl_1");
		global.kody_weapon_up = 3;
		global.kody_ammo_775 = 20;
		global.eshly_weapon_up = 2;
		global.eshly_ammo_9mm = 4;
		Play.Frames(200);
		hero_go kody = Play.Hero(1), eshly = Play.Hero(2);
		// With only 20 rounds for a 30-round magazine, all 20 load and the reserve is empty. Hero
		// 2's 4 rounds all end up in ochered.
		Assert.Equal(new[] { 0, 20 }, new[] { kody.zapas, kody.magazin + kody.ochered });
		Assert.Equal(new[] { 0, 0, 4 }, new[] { eshly.zapas, eshly.magazin, eshly.ochered });
	}
	
	[Fact]
	public void L6_followers_reach_the_active_hero_on_F_or_the_button() {
		Level();
		Transform kody = Play.Thing("Capsule1").transform;
		Play.ClickWorld(-9, 9);
		Play.Frames(240);
		Play.Key(KeyCode.F);
		// F sets the follower's marker to its Point1 in the frame of the key press. The 300 frames
		// that follow give the agents time to arrive.
		Assert.Equal(Play.Hero(2).Point1.position, Play.Hero(2).hero_point.position);
		Play.Frames(300);
		Assert.All(new[] { 2, 3 }, n => Assert.True(Vector3.Distance(Play.Thing("Capsule" + n).transform.position, kody.position) < 3));
		Play.ClickWorld(-3, 5);
		Play.Frames(120);
		Play.Click("button_to_ME");
		Play.Frames(240);
		Assert.All(new[] { 2, 3 }, n => Assert.Equal(Play.Hero(n).Point1.position, Play.Thing("Capsule" + n).transform.position));
	}
	
	[Fact]
	public void L6_followers_chase_past_10_units_and_stop_within_3() {
		Level();
		// At about 12.2 units from the origin, sqrt(4 + 144), both followers are past the 10 units
		// that start a chase.
		Play.Move("Capsule2", 2, -12);
		Play.Move("Capsule3", -2, -12);
		Play.Frames(2);
		Assert.True(Play.Hero(2).dognat && Play.Hero(3).dognat);
		Assert.Equal(Play.Hero(3).Point1.position, Play.Hero(3).GetComponent<NavMeshAgent>().destination);
		Play.Frames(240);
		Assert.False(Play.Hero(2).dognat || Play.Hero(3).dognat);
		Assert.True(Vector3.Distance(Play.Thing("Capsule2").transform.position, Play.Thing("Capsule1").transform.position) < 3);
	}
	
	[Fact]
	public void L7_pickups_hits_and_devices() {
		Level();
		hero_go hero = Play.Hero(1);
		hero.Health = 30;
		foreach (string pickup in new[] { "ammo_9_(Clone)", "ammo_775c(Clone)", "energy_barrels 1(Clone)", "HZ_Dog(Clone)", "Gum_(Clone)" }) {
			// Each pickup gets a frame of its own on hero 1, so Physics.SendTriggers sends
			// OnTriggerEnter for each new overlap separately.
			Play.Move(pickup, 0, 0);
			Play.Frames(1);
		}
		Assert.Equal(new[] { 250, 140, 76, 100, 90 }, new[] { global.kody_ammo_9mm, global.kody_ammo_775, global.kody_ammo_plazmo, global.hp_kody, global.total_hel });
		Play.Move("udar_zomb", 0, 0);
		Play.Frames(1);
		Assert.InRange(global.total_damag_in, 2, 4);
		// The pickups restored health to 100, so health must now be 100 minus exactly the damage
		// that was counted.
		Assert.Equal(100 - global.total_damag_in, hero.Health);
		Assert.Contains("spawn blood_red(Clone) at (0.00, 0.10, 0.00)", Engine.events);
		Play.ClickWorld(0, 7);
		// Clicking the device sends the marker to the device's own position, not to the clicked
		// ground point.
		Assert.Equal(Play.Thing("aparat").transform.position, hero.hero_point.position);
		Play.Frames(120);
		Assert.True(hero.animator_.GetBool("hit"));
	}
	
	[Fact]
	public void L7_a_bought_ammo_pack_adds_to_the_held_weapon_or_its_reserve() {
		Play.Start("lvl_1");
		global.eshly_weapon_up = 4;
		Play.Frames(160);
		hero_go kody = Play.Hero(1), eshly = Play.Hero(2);
		int[] before = { global.kody_ammo_9mm + 100, global.kody_ammo_775 + 100, kody.magazin + kody.ochered, global.eshly_ammo_plazmo + 100, eshly.magazin + eshly.ochered };
		global.kody_ammo_9mm_up = global.kody_ammo_775_up = global.eshly_ammo_plazmo_up = true;
		Play.Frames(3);
		Assert.Equal(before, new[] { global.kody_ammo_9mm, global.kody_ammo_775, kody.magazin + kody.ochered, global.eshly_ammo_plazmo, eshly.magazin + eshly.ochered });
	}
	
	[Fact]
	public void L8_a_dead_hero_is_revived_by_a_teammate_and_three_deaths_end_the_level() {
		Level();
		hero_go eshly = Play.Hero(2);
		eshly.Health = 0;
		Play.Frames(1);
		Assert.Equal("Dead", eshly.tag);
		// Dying disables the collider and the agent in the same frame as the Dead tag is set.
		Assert.False(eshly.collider.enabled || eshly._agent.enabled);
		Assert.True(eshly.animator_.GetBool("Die"));
		Assert.Equal(1, global.total_dead);
		Play.Frames(190);
		Assert.Equal("Player", eshly.tag);
		// The revived health uses integer division: 75 / 4 = 18.
		Assert.Equal(75 / 4, eshly.Health);
		Assert.True(eshly.IsSaving);
		// Moved to (6, -6), away from its teammates, hero 2 is not revived when it dies again.
		Play.Move("Capsule2", 6, -6);
		eshly.Health = 0;
		Play.Frames(190);
		Assert.Equal("Dead", eshly.tag);
		foreach (int n in new[] { 1, 2, 3 }) Play.Hero(n).Health = 0;
		Play.Frames(170);
		// The level is still lvl_1 170 frames after the third death and is gameover 20 frames
		// later, so the switch comes after a delay.
		Assert.Equal("lvl_1", Application.loadedLevelName);
		Play.Frames(20);
		Assert.Equal("gameover", Application.loadedLevelName);
	}
	
	[Fact]
	public void L8_a_revived_hero_is_immune_for_a_while() {
		Level();
		hero_go eshly = Play.Hero(2);
		eshly.Health = 0;
		Play.Frames(190);
		Play.Move("udar_zomb", 1.5f, -1);
		Play.Frames(1);
		// During immunity the hit leaves the revived 18 untouched. After 200 frames away, the same
		// hit removes 2 to 4.
		Assert.Equal(18, eshly.Health);
		Play.Move("udar_zomb", -12, 4);
		Play.Frames(200);
		Play.Move("udar_zomb", 1.5f, -1);
		Play.Frames(1);
		Assert.InRange(eshly.Health, 14, 16);
	}
	
	[Fact]
	public void L2_a_dead_hero_cannot_be_chosen_and_passes_the_choice_on() {
		Level();
		Play.Hero(2).Health = 0;
		Play.Frames(2);
		Play.Key(KeyCode.Alpha2);
		// (1.5, -1) is hero 2's spot, the same one L8 uses to hit it.
		Play.ClickWorld(1.5f, -1);
		Assert.Equal(1, global.hero_activ);
		Assert.Equal(new[] { 1, 1 }, new[] { Count("button_hero"), Count("dead_pers") });
		global.hero_activ = 2;
		Play.Frames(1);
		// Choosing a dead hero passes the choice to the next living one within a frame, and it
		// wraps from hero 3 back to hero 1.
		Assert.Equal(3, global.hero_activ);
		Play.Hero(3).Health = 0;
		Play.Frames(2);
		Assert.Equal(1, global.hero_activ);
	}
	
	[Fact]
	public void L9_pause_menu() {
		Level();
		Play.Key(KeyCode.Escape);
		Assert.True(global.open_menu);
		// A timeScale of 0 makes Time.deltaTime 0, so agents stop moving while the menu is open.
		Assert.Equal(0, Time.timeScale);
		Play.Click("button_dalee");
		Assert.False(global.open_menu);
		Assert.Equal(1, Time.timeScale);
		Play.Click("button_menu");
		Assert.True(global.open_menu);
		global.coint = 500;
		global.kody_weapon_up = 3;
		// Restart is recorded as a load event and puts the values changed above back to their
		// starting values.
		Play.Click("button_revers");
		Assert.Contains("load lvl_1", Engine.events);
		Assert.Equal(new[] { 0, 1 }, new[] { global.coint, global.kody_weapon_up });
		Play.Click("button_menu");
		Play.Frames(1);
		Play.Click("button_to_menu");
		Assert.Equal("menu", Application.loadedLevelName);
		// Leaving for the menu must also restore timeScale, which is still 0 from the open menu.
		Assert.Equal(1, Time.timeScale);
	}
	
	[Fact]
	public void L10_shop_tabs_marks_coins_and_buying() {
		Level();
		Play.Key(KeyCode.Z);
		Assert.True(global.open_shop);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { 1, 3 }, new[] { Count("have_buy"), Count("note_buy") });
		Input.Key(KeyCode.LeftControl, true);
		Play.Key(KeyCode.B);
		Input.Key(KeyCode.LeftControl, false);
		// Ctrl+B sets the coins to 1000.
		Assert.Equal(1000, global.coint);
		foreach (var tab in new[] { ("button_avtomat", 3), ("button_plasma", 4), ("button_pistol", 1), ("button_usi", 2) }) {
			Play.Click(tab.Item1);
			Assert.Equal(tab.Item2, Play.Script<camera_upr>().shop_info);
			Assert.True(Play.Shows(tab.Item1 + "_info"));
		}
		Engine.events.Clear();
		Play.Click("button_buy");
		// The usi tier costs 750: 1000 - 750 = 250.
		Assert.Equal(new[] { 2, 250 }, new[] { global.kody_weapon_up, global.coint });
		// Clearing the events first lets the test require that the purchase records only its
		// sound.
		Assert.Equal(new[] { "sound buy_ 0.5" }, Engine.events);
		Assert.Equal(2, Play.Hero(1).weapon_int);
		Assert.Equal(new[] { 2, 2 }, new[] { Count("have_buy"), Count("note_buy") });
		Play.Click("button_skill");
		Assert.False(global.open_shop);
		Assert.Equal(1, Time.timeScale);
	}
	
	[Fact]
	public void L10_shop_refuses_short_coins_and_skipped_tiers() {
		Level();
		Play.Key(KeyCode.Z);
		global.coint = 700;
		Play.Click("button_usi");
		// 700 coins is under the 750 price, so the buy button is replaced by off_buy.
		Assert.True(Play.Shows("off_buy") && !Play.Shows("button_buy"));
		global.coint = 5000;
		// Even with 5000 coins, tiers 3 and 4 are refused while tier 2 is still unbought.
		foreach (string tab in new[] { "button_avtomat", "button_plasma" }) {
			Play.Click(tab);
			Assert.True(Play.Shows("off_buy") && !Play.Shows("button_buy"));
		}
		Assert.Equal(1, global.kody_weapon_up);
	}
}
