/*
 * Runs the camera, mouse and keyboard control and the immediate-mode HUD for a squad of three
 * heroes. Hero selection, HP, coins, weapon tiers and the panel flags live in static fields of
 * global, which other scripts share. Update first settles ScreenScale. Then, only while neither
 * the shop nor the menu is open, it raycasts from the mouse to pick a cursor state, set attack
 * targets or destination markers for the active hero, and highlight hovered objects; after that it
 * switches heroes, skips dead ones, counts down to the game-over scene and moves the camera toward
 * the active hero. OnGUI draws HP bars, portraits, the coin count and the rotate, menu and shop
 * buttons, freezes Time.timeScale while a panel is open, and runs the pause menu and the weapon
 * shop; a purchase sets clik_push there, and the next Update plays the buy sound and clears it.
 */
using UnityEngine;

[System.Serializable]
public class camera_upr : MonoBehaviour {
/// <summary>
/// Transform the camera eases toward each frame; Start points it at KodyTransform, and Update swaps
/// it among the three hero transforms to match global.hero_activ.
/// </summary>
public Transform hero_;
public Transform KodyTransform;
public Transform EshlyTransform;
public Transform MikeTransform;
public int speed = 10;
public Texture2D Kursor_cel;
public Texture2D Kursor_Pricel;
public Texture2D Kursor_Used_;

public Texture2D Kody_bar;
public Texture2D Eshli_bar;
public Texture2D Mike_bar;
public Texture2D time_bar;

public Texture2D point_bar;
public Texture2D skill_bar;

public GUIStyle button_skill;
public GUIStyle button_menu;
public GUIStyle button_all;
public GUIStyle button_hero;

public GUIStyle coint_st;

public Texture2D hero_act;


public float x_pos;
public float y_pos;

/// <summary>
/// This class never assigns scale_. Together with ScreenScale it sizes and places every rectangle
/// of the pause menu and the shop, so at 0 those panels have zero size.
/// </summary>
public float scale_;

/// <summary>
/// Destination markers, one per hero. A left click on terra ground moves the active hero's marker
/// to the hit point, and a click on a Used_ object moves it to that object's position.
/// </summary>
public Transform hero_point_1;
public Transform hero_point_2;
public Transform hero_point_3;

/// <summary>
/// Hover markers for the three capsule colliders. Update sets their Activ_GO.index to 1 only while
/// the ray hits the matching capsule, and to 0 on any other hit.
/// </summary>
public GameObject CapsuleOneSelector;
public GameObject CapsuleTwoSelector;
public GameObject CapsuleThreeSelector;
public GameObject ExtraObject;

public GameObject hero_1_go;
public GameObject hero_2_go;
public GameObject hero_3_go;
 
/// <summary>
/// Cursor state taken from the collider under the mouse: 2 for agresor, 3 for Used_, 5 for bochka
/// and 1 for anything else. A value of 2 or 5 lets a left click give the active hero an attack
/// target.
/// </summary>
public int cur_Num = 1;
public Texture HpBackdrop;
public Texture hp_textur;
public Texture dead_pers;

private string stringToEdit = "Сatch the fatman";
public GUIStyle Text_mission;
public int BackdropId;
public Texture CellTexture;

/// <summary>
/// Selected shop page: 1 pistol, 2 usi, 3 avtomat, 4 plasma. The four tab buttons set it, and each
/// page draws its own info picture and buy control.
/// </summary>
public int shop_info = 1;
public Texture shop_;
public GUIStyle button_pistol;
public GUIStyle button_usi;
public GUIStyle button_avtomat;
public GUIStyle button_plasma;
public GUIStyle button_buy;
public GUIStyle button_buy_ammo_9mm;
public GUIStyle button_buy_ammo_775;
public GUIStyle button_buy_ammo_mw;


public Texture button_pistol_info;
public Texture button_usi_info;
public Texture button_avtomat_info;
public Texture button_plasma_info;
public Texture2D off_buy;
public Texture have_buy;
public Texture note_buy;
public GUIStyle close_;
/// <summary>
/// Copy of the active hero's weapon_up tier, refreshed on each shop pass. A page's buy button shows
/// only when act_bay equals the tier just below the one that page sells.
/// </summary>
public int act_bay;
public GameObject audio_act;
public GameObject audio_free;
/// <summary>
/// Set when a buy button is clicked in OnGUI. The next Update plays buy_ once and clears it.
/// </summary>
public bool clik_push;
public AudioClip buy_;
public Texture2D pod_menu_;
public GUIStyle button_revers;
public GUIStyle button_dalee;
public GUIStyle button_to_menu;
public GUIStyle button_right;
public GUIStyle button_left;
/// <summary>
/// Seconds left before the gameover scene loads once all three heroes have HP at or below zero. It
/// counts down with Time.deltaTime, so it stands still while a panel holds Time.timeScale at 0.
/// </summary>
public float time_game_Over = 3.0f;
/// <summary>
/// Layout scale derived each frame from the screen size; it starts at 0 and climbs 0.1 per frame.
/// At 1920 x 1080 it stops near 1.3: the next step needs 1080 &gt; 773*1.4 = 1082.2, which fails,
/// even though the width test 1920 &gt; 1024*1.4 would pass.
/// </summary>
public float ScreenScale;
/// <summary>
/// Extra multiplier for the HP bars, portraits and coin counter only. Start overrides the Inspector
/// value with 1.6, and the menu and shop use scale_ instead.
/// </summary>
public float UiScale = 1.0f;

/// <summary>
/// Fixes UiScale at 1.6 and gives hero_ a starting target. Update replaces that target whenever
/// global.hero_activ is 1, 2 or 3.
/// </summary>
void Start () {
	UiScale = 1.6f;
	hero_=KodyTransform;
}
/// <summary>
/// The raycast block runs before the hero-switch and dead-hero steps, so a click acts on the hero
/// that was active at the start of the frame. Escape, Z and the coin key sit outside the panel
/// check, so they still work while paused.
/// </summary>
void Update () {

	

	// ScreenScale moves by 0.1 per frame toward a size where a 1024 x 773 layout fits the screen.
	// It shrinks while the height is under 773*ScreenScale and grows only when both sides have
	// room for the next step, so after a resize it settles over several frames.
	if (Screen.height<773*ScreenScale) ScreenScale-=0.1f;
	if (Screen.height>773*(ScreenScale+0.1f) && Screen.width >1024*(ScreenScale+0.1f)) ScreenScale+=0.1f;
	// The scale keeps stepping down until 1024*ScreenScale fits the width.
	if (Screen.width<1024*ScreenScale) ScreenScale-=0.1f;
	
	
	// Update keeps running when Time.timeScale is 0, so the purchase sound plays while the shop is
	// open. Clearing the flag right after makes each click play the sound once.
	if (clik_push) audio.PlayOneShot(buy_, global.sound_volume);
	clik_push=false;
if (global.open_shop==false && global.open_menu==false){
	
		// Clicks inside a 160*ScreenScale strip at either side never reach the world. The rotate,
		// menu and shop buttons are drawn in those strips, so pressing them does not also issue an
		// order.
		if(Input.mousePosition.x>160*ScreenScale){
		if(Input.mousePosition.x<Screen.width-160*ScreenScale){
	
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
						
			// When the ray hits nothing, every step below is skipped, and cur_Num and the capsule
			// markers keep their values from the last hit.
			if (Physics.Raycast (ray, out hit)){
				
				if (hit.collider.CompareTag("agresor")) cur_Num=2;
				if (hit.collider.CompareTag("bochka")) cur_Num=5;
				if (hit.collider.CompareTag("Used_")) cur_Num=3;
				
					
				
				// Any other collider, terra ground included, resets the cursor to 1.
				if (hit.collider.CompareTag("agresor")==false && hit.collider.CompareTag("Used_")==false && hit.collider.CompareTag("bochka")==false) cur_Num=1;
					
					// Each hero's else branch fires on any left click that is not an enemy click
					// for that hero, so clicking an enemy while hero 2 is active also clears hero
					// 1's atake_. The barrel blocks below must stay after these: a barrel click
					// first passes through this else and only then gets atake_ set true again.
					if (cur_Num==2 && global.hero_activ==1) {
					if (Input.GetMouseButtonDown(0)){
										hero_1_go.GetComponent<hero_go>().atake_=true;
					hero_1_go.GetComponent<hero_go>().agressor_cel_=hit.transform;
					}
					}else if (Input.GetMouseButtonDown(0)) hero_1_go.GetComponent<hero_go>().atake_=false;
					
					if (cur_Num==2 && global.hero_activ==2) {
					if (Input.GetMouseButtonDown(0)){	hero_2_go.GetComponent<hero_go>().atake_=true;
					hero_2_go.GetComponent<hero_go>().agressor_cel_=hit.transform;
					}
				}else if (Input.GetMouseButtonDown(0)) hero_2_go.GetComponent<hero_go>().atake_=false;
					
					if (cur_Num==2 && global.hero_activ==3) {
					if (Input.GetMouseButtonDown(0)){		hero_3_go.GetComponent<hero_go>().atake_=true;
					hero_3_go.GetComponent<hero_go>().agressor_cel_=hit.transform;
					}
				}else if (Input.GetMouseButtonDown(0)) hero_3_go.GetComponent<hero_go>().atake_=false;
				
				
				
					// Barrels use the same attack flag as enemies but set bochka_cel_ instead of
					// agresor_cel_. Their else leaves the flag alone on an enemy click, which the
					// branches above have already handled.
					if (cur_Num==5 && global.hero_activ==1) {
					if (Input.GetMouseButtonDown(0)){
										hero_1_go.GetComponent<hero_go>().atake_=true;
					hero_1_go.GetComponent<hero_go>().bochka_cel_=hit.transform;
					}
					}else if (cur_Num!=2 && Input.GetMouseButtonDown(0)) hero_1_go.GetComponent<hero_go>().atake_=false;
					
					if (cur_Num==5 && global.hero_activ==2) {
					if (Input.GetMouseButtonDown(0)){	hero_2_go.GetComponent<hero_go>().atake_=true;
					hero_2_go.GetComponent<hero_go>().bochka_cel_=hit.transform;
					}
				}else if (cur_Num!=2 && Input.GetMouseButtonDown(0)) hero_2_go.GetComponent<hero_go>().atake_=false;
					
					if (cur_Num==5 && global.hero_activ==3) {
					if (Input.GetMouseButtonDown(0)){		hero_3_go.GetComponent<hero_go>().atake_=true;
					hero_3_go.GetComponent<hero_go>().bochka_cel_=hit.transform;
					}
				}else if (cur_Num!=2 && Input.GetMouseButtonDown(0)) hero_3_go.GetComponent<hero_go>().atake_=false;
				
				
				
				
				
				
				// All three markers are written on every hit, so at most one capsule is marked at
				// a time.
				if(hit.collider.name=="Capsule1")CapsuleOneSelector.GetComponent<Activ_GO>().index=1; else CapsuleOneSelector.GetComponent<Activ_GO>().index=0;
				if(hit.collider.name=="Capsule2")CapsuleTwoSelector.GetComponent<Activ_GO>().index=1; else CapsuleTwoSelector.GetComponent<Activ_GO>().index=0;
				if(hit.collider.name=="Capsule3")CapsuleThreeSelector.GetComponent<Activ_GO>().index=1; else CapsuleThreeSelector.GetComponent<Activ_GO>().index=0;
				// A collider tagged agresor must carry an agresor component. Otherwise the lookup
				// returns null and the index assignment throws.
				if (hit.collider.CompareTag("agresor")){
				
				agresor agresor_activ=null;
				agresor_activ=(agresor)hit.collider.gameObject.GetComponent("agresor");
				agresor_activ.index=1;
				}
				
				// The same rule holds here: a bochka collider must carry an agresor_ component.
				if (hit.collider.CompareTag("bochka")){
				
				agresor_ agresor_bochka_activ=null;
				agresor_bochka_activ=(agresor_)hit.collider.gameObject.GetComponent("agresor_");
				agresor_bochka_activ.index=1;
				}
				
				// For a Used_ object the marker goes to the object's own position rather than the
				// hit point, and only for an active hero whose HP is above zero.
				if (hit.collider.CompareTag("Used_")){
						aparat_ GO_U_activ=null;
						GO_U_activ=(aparat_)hit.collider.gameObject.GetComponent("aparat_");
						GO_U_activ.index=1;
				
					if (Input.GetMouseButtonDown(0)){	
						if (global.hero_activ==1 && global.hp_kody>0) hero_point_1.position=hit.collider.gameObject.transform.position;
						if (global.hero_activ==2 && global.hp_eshly>0) hero_point_2.position=hit.collider.gameObject.transform.position;
						if (global.hero_activ==3 && global.hp_mike>0) hero_point_3.position=hit.collider.gameObject.transform.position;
					}
				}
				
				
				
				
					
				if (Input.GetMouseButtonDown(0)){
				
				 // This is the same as mousePosition.y > 91.2*ScreenScale*UiScale, the height at
				 // which the hero portraits are drawn. It leaves out that bottom strip, so a click
				 // on a portrait does not also send the hero there.
				 if (Screen.height-91.2f*ScreenScale*UiScale > Screen.height-Input.mousePosition.y){
					
					// Only terra ground sets a destination from the exact hit point.
					if (hit.collider.CompareTag("terra") && global.hero_activ==1 && global.hp_kody>0) hero_point_1.position=hit.point;
					if (hit.collider.CompareTag("terra") && global.hero_activ==2 && global.hp_eshly>0) hero_point_2.position=hit.point;
					if (hit.collider.CompareTag("terra") && global.hero_activ==3) hero_point_3.position=hit.point;
					}
					// Clicking a capsule selects its hero only while that hero's HP is above zero.
					if(hit.collider.name=="Capsule1" && global.hp_kody>0)global.hero_activ=1;
					if(hit.collider.name=="Capsule2" && global.hp_eshly>0)global.hero_activ=2;
					if(hit.collider.name=="Capsule3" && global.hp_mike>0)global.hero_activ=3;
					
			
					
					
				}
		}
		}
		}
		
		// These use GetKey rather than GetKeyDown, so holding a number key reselects that hero
		// every frame.
		if (Input.GetKey(KeyCode.Alpha1) && global.hp_kody>0)global.hero_activ=1;
		if (Input.GetKey(KeyCode.Alpha2) && global.hp_eshly>0)global.hero_activ=2;
		if (Input.GetKey(KeyCode.Alpha3) && global.hp_mike>0)global.hero_activ=3;
		
		// hero_ is chosen before dead heroes are skipped, so on the frame a dead hero is skipped,
		// hero_ still points at that hero's transform.
		if(global.hero_activ==1)hero_=KodyTransform;
		if(global.hero_activ==2)hero_=EshlyTransform;
		if(global.hero_activ==3)hero_=MikeTransform;
		
		// Dead heroes are skipped in the order 1 to 2 to 3 to 1 within one frame. With hero_activ
		// 2 and heroes 2 and 3 dead, it goes 2 to 3 to 1. With hero_activ 3 and heroes 3 and 1
		// dead, it stops at 1 this frame and moves to 2 on the next.
		if(global.hero_activ==1 && global.hp_kody<=0)global.hero_activ=2;
		if(global.hero_activ==2 && global.hp_eshly<=0)global.hero_activ=3;
		if(global.hero_activ==3 && global.hp_mike<=0)global.hero_activ=1;
		
		
		
		if (global.hp_kody<=0 && global.hp_eshly<=0 && global.hp_mike<=0){
	
		time_game_Over-=Time.deltaTime;
		if (time_game_Over<=0){
		Application.LoadLevel("gameover");
		}
		
		}
		
		// Slerp with t = 0.1 covers about a tenth of the remaining gap each frame, so the follow
		// speed depends on frame rate. It blends the two positions as vectors from the world
		// origin, mixing direction and length, rather than moving along a straight line.
		if (global.hero_activ!=0) transform.position=Vector3.Slerp((transform.position), hero_.position, 0.1f);
		
		// After a world click, all input is reset for a frame, so later input checks do not see
		// the same press again.
		if(Input.GetMouseButtonDown(0))Input.ResetInputAxes();
}
		
		
	// GetKeyUp toggles once per key release. These keys work whether or not a panel is open, so Z
	// can also close the shop.
	if (Input.GetKeyUp(KeyCode.Escape))global.open_menu=!global.open_menu;
		
		if (Input.GetKeyUp(KeyCode.Z))global.open_shop=!global.open_shop;
		
		// Holding Left Control and releasing B adds 1000 coins, with no other condition.
		if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyUp(KeyCode.B)) global.coint+=1000;
	}



/// <summary>
/// Unity can call OnGUI more than once per frame, once per GUI event, so everything here, including
/// the Time.timeScale choice, is recomputed on each call. GUI.depth -10000 draws this HUD above
/// OnGUI output that has a higher depth.
/// </summary>
void OnGUI () { 
GUI.depth = -10000;

////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////HP BARS///////////////////////////////////////////////////////////////////////////
GUI.Label (new Rect ((Screen.width/2)-(300*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), HpBackdrop);
// Fill width is Ceil(70*ScreenScale*UiScale*hp/max). With ScreenScale 1.3, UiScale 1.6 and 50 of
// 100 HP, 70*2.08 = 145.6 is halved to 72.8 and drawn 73 pixels wide. The framed hero bars drawn
// later in the same rectangles sit on top of this backdrop and fill.
GUI.DrawTexture (new Rect ((Screen.width/2)-(225*ScreenScale*UiScale), Screen.height-(68*ScreenScale*UiScale), Mathf.Ceil((70*ScreenScale*UiScale*global.hp_kody)/global.max_hp_kody), 23*ScreenScale*UiScale), hp_textur);

GUI.Label (new Rect ((Screen.width/2)-(100*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), HpBackdrop);
GUI.DrawTexture (new Rect ((Screen.width/2)-(24*ScreenScale*UiScale), Screen.height-(68*ScreenScale*UiScale), Mathf.Ceil((70*ScreenScale*UiScale*global.hp_eshly)/global.max_hp_eshly), 23*ScreenScale*UiScale), hp_textur);

GUI.Label (new Rect ((Screen.width/2)+(100*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), HpBackdrop);
GUI.DrawTexture (new Rect ((Screen.width/2)+(175*ScreenScale*UiScale), Screen.height-(68*ScreenScale*UiScale), Mathf.Ceil((70*ScreenScale*UiScale*global.hp_mike)/global.max_hp_mike), 23*ScreenScale*UiScale), hp_textur);

//////////////////////////////////////////////////////////////////////////////////////////////////////////ROTATE BUTTON///////////////////////////////////////////////////////////////
		if (GUI.RepeatButton (new Rect (10*ScreenScale, Screen.height-(495f*ScreenScale), 84.4f*ScreenScale, 84.4f*ScreenScale), "", button_left)) {
			transform.Rotate (0,3,0); 
				}
		if (GUI.RepeatButton (new Rect (Screen.width-(110*ScreenScale), Screen.height-(495f*ScreenScale), 84.4f*ScreenScale, 84.4f*ScreenScale), "", button_right)) {
			transform.Rotate (0,-3,0); 
				}
////////////////////////////////////////////////MENU/////////////////////////////////////////////////////////////////////////////////
		if (GUI.Button (new Rect (0f*ScreenScale, 0f*ScreenScale, 129*ScreenScale, 134*ScreenScale), "", button_menu)) {
		Input.ResetInputAxes ();
					global.open_menu=!global.open_menu;
			Input.ResetInputAxes ();
				}
				
				// The menu takes precedence: while it is open, the shop is forced closed on every
				// pass.
				if (global.open_menu)global.open_shop=false;
				
//////////////////////////////////////////////////////POINT-COINT////////////////////////////////////////////////////////////////////////
		Text_mission.fontSize=(int)(20*ScreenScale);
		coint_st.fontSize=(int)(35*ScreenScale);
		      
              GUI.Label (new Rect (Screen.width-(250*ScreenScale*UiScale), -1*ScreenScale*UiScale, 187*ScreenScale*UiScale, 60*ScreenScale*UiScale), skill_bar);
              GUI.Label (new Rect (Screen.width-(310*ScreenScale*UiScale), -6*ScreenScale*UiScale, 187*ScreenScale*UiScale, 60*ScreenScale*UiScale), ""+global.coint, coint_st);
              
//////////////////////////////////////////////////////////////////////////////////////////////////HOW_MUCH LIFE////////////////////////////////////////////////////////////////

		GUI.Label (new Rect ((Screen.width/2)-(300*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), Kody_bar);//////////////////////kody_life_lavel//
		GUI.Label (new Rect ((Screen.width/2)-(100*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), Eshli_bar);//////////////////////Eshli_life_lavel//
		GUI.Label (new Rect ((Screen.width/2)+(100*ScreenScale*UiScale), Screen.height-(131.2f*ScreenScale*UiScale), 200*ScreenScale*UiScale, 131.2f*ScreenScale*UiScale), Mike_bar);//////////////////////Mike_life_lavel//
		
		// Each portrait has three states. The active hero shows hero_act as a plain label, a
		// living inactive hero gets a button that selects it, and a dead hero gets dead_pers drawn
		// slightly lower.
		if(global.hp_kody>0){
		if(global.hero_activ==1)
		GUI.Label (new Rect ((Screen.width/2)-(287*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), hero_act);///////////////kody_act//
		else if(GUI.Button (new Rect ((Screen.width/2)-(290*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), "", button_hero ))global.hero_activ=1;
	}else GUI.Label (new Rect ((Screen.width/2)-(289*ScreenScale*UiScale), Screen.height-(84.8f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), dead_pers);
	
	
	
	
	
		if(global.hp_eshly>0){
		if(global.hero_activ==2)
		GUI.Label (new Rect ((Screen.width/2)-(87*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), hero_act);/////////////////Eshli_act//
		else if(GUI.Button (new Rect ((Screen.width/2)-(90*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), "", button_hero ))global.hero_activ=2;
	}else GUI.Label (new Rect ((Screen.width/2)-(88*ScreenScale*UiScale), Screen.height-(84.8f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), dead_pers);
	
	
	
	
		if(global.hp_mike>0){
		if(global.hero_activ==3)
		GUI.Label (new Rect ((Screen.width/2)+(113*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), hero_act);/////////////////Mike_act//
		else if(GUI.Button (new Rect ((Screen.width/2)+(110*ScreenScale*UiScale), Screen.height-(91.2f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), "", button_hero ))global.hero_activ=3;
	}else GUI.Label (new Rect ((Screen.width/2)+(111*ScreenScale*UiScale), Screen.height-(84.8f*ScreenScale*UiScale), 69.2f*ScreenScale*UiScale, 69.2f*ScreenScale*UiScale), dead_pers);
	
	
	
	
	
	
	
///////////////////////////////////////////////////////////SHOP/////////////////////////////////////////////////////////////////////////
		if (GUI.Button (new Rect (Screen.width-(129*ScreenScale), -15*ScreenScale, 129*ScreenScale, 134*ScreenScale), "", button_skill)) {
				Input.ResetInputAxes ();
					global.open_shop=!global.open_shop;
				Input.ResetInputAxes ();
				}
				
				// Either panel freezes game time. Update still runs at timeScale 0, but its
				// world-click block is skipped while a panel is open.
				if (global.open_shop==true || global.open_menu==true) Time.timeScale=0; else Time.timeScale=1;
//////////////////////////////////////////////////////////////////////MENU/////////////////////////////////////////////

		if (global.open_menu){
			
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), pod_menu_);
			
			if (GUI.Button (new Rect ((Screen.width/2)-(20*scale_*ScreenScale), (Screen.height/2)-(100*scale_*ScreenScale), 219*scale_*ScreenScale, 234*scale_*ScreenScale), "", button_dalee )) {
				global.open_menu=false;
			}
			
			
			// On lvl_1, restart loads fixed starting values. On any other level it loads the
			// values saved under the matching PlayerPrefs keys, and a missing key reads as 0. The
			// current level then reloads. Time.timeScale stays 0 here, and the next OnGUI pass
			// sets it back to 1 because both panels are closed.
			if (GUI.Button (new Rect ((Screen.width/2)+(235*scale_*ScreenScale), (Screen.height/2)-(175*scale_*ScreenScale), 122*scale_*ScreenScale, 106*scale_*ScreenScale), "", button_revers )) {
			
			// Restarting lvl_1 restores the starting squad: 100/100, 75/75 and 100/150 HP, the
			// base ammo counts, and weapon tier 1 for each hero.
			if(Application.loadedLevelName=="lvl_1"){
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
	
			
			}else{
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
			}
			
			Application.LoadLevel (Application.loadedLevel);
				}
				
				
				// Time.timeScale is a global setting that carries over to the next scene, so it is
				// restored to 1 before the menu scene loads.
				if (GUI.Button (new Rect ((Screen.width/2)+(180*scale_*ScreenScale), (Screen.height/2)+(25*scale_*ScreenScale), 143*scale_*ScreenScale, 104*scale_*ScreenScale), "",  button_to_menu)) {
				global.open_menu=false;
				Time.timeScale=1;
				Application.LoadLevel ("menu");
				
				}

				}
////////////////////////////////////////////////////////////////////////////////shop_act//////////////////////////////////////////////////////////////
		if (global.open_shop){

				GUI.DrawTexture (new Rect ((Screen.width/2)-(256*scale_*ScreenScale), (Screen.height/2)-(183*scale_*ScreenScale), 512*scale_*ScreenScale, 367*scale_*ScreenScale), shop_);
				
					// Tab buttons only change shop_info; the chosen page is drawn further down.
					if (GUI.Button (new Rect ((Screen.width/2)+(12*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale), 188.37837f*scale_*ScreenScale, 55.135136f*scale_*ScreenScale), "", button_pistol )) {
						shop_info=1;
					}
					
					if (GUI.Button (new Rect ((Screen.width/2)+(12*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale), 188.37837f*scale_*ScreenScale, 55.135136f*scale_*ScreenScale), "", button_usi )) {
						shop_info=2;
					}
					
					if (GUI.Button (new Rect ((Screen.width/2)+(12*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale), 188.37837f*scale_*ScreenScale, 55.135136f*scale_*ScreenScale), "", button_avtomat )) {
						shop_info=3;
					}
					if (GUI.Button (new Rect ((Screen.width/2)+(12*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale), 188.37837f*scale_*ScreenScale, 55.135136f*scale_*ScreenScale), "", button_plasma )) {
						shop_info=4;
					} 
					
					if (GUI.Button (new Rect ((Screen.width/2)+(180*scale_*ScreenScale), (Screen.height/2)-(180*scale_*ScreenScale), 66*scale_*ScreenScale, 72*scale_*ScreenScale), "",  close_)) {
							Input.ResetInputAxes ();
							global.open_shop=!global.open_shop;
							Input.ResetInputAxes ();
						}
						
						
////////////////////////////////////////////////////////////////////////////////////ARUND_WEAPON////////////////////////////////////////////////////
						if(global.hero_activ==1 && global.kody_weapon_up>0)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==1 && global.kody_weapon_up>1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==1 && global.kody_weapon_up>2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==1 && global.kody_weapon_up>3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						
						if(global.hero_activ==2 && global.eshly_weapon_up>0)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up>1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up>2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up>3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						
						if(global.hero_activ==3 && global.mike_weapon_up>0)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==3 && global.mike_weapon_up>1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==3 && global.mike_weapon_up>2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						if(global.hero_activ==3 && global.mike_weapon_up>3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), have_buy );
						
						
						if(global.hero_activ==1 && global.kody_weapon_up<1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==1 && global.kody_weapon_up<2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==1 && global.kody_weapon_up<3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==1 && global.kody_weapon_up<4)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						
						if(global.hero_activ==2 && global.eshly_weapon_up<1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up<2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up<3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==2 && global.eshly_weapon_up<4)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						
						if(global.hero_activ==3 && global.mike_weapon_up<1)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(106*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==3 && global.mike_weapon_up<2)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)-(44*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==3 && global.mike_weapon_up<3)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(20*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
						if(global.hero_activ==3 && global.mike_weapon_up<4)GUI.Label (new Rect ((Screen.width/2)+(180*scale_*ScreenScale  ), (Screen.height/2)+(80*scale_*ScreenScale)+(12*scale_*ScreenScale  ), 36*scale_*ScreenScale, 37*scale_*ScreenScale), note_buy );
////////////////////////////////////////////////////////////BUY_U_HIRED_WEAPON//////////////////////////////////////////////////////////////

if(global.hero_activ==1)act_bay=global.kody_weapon_up;
if(global.hero_activ==2)act_bay=global.eshly_weapon_up;
if(global.hero_activ==3)act_bay=global.mike_weapon_up;
//pistol//					
if(shop_info==1){
GUI.Label (new Rect ((Screen.width/2)-(177*scale_*ScreenScale  ), (Screen.height/2)-(75*scale_*ScreenScale), 153.14285f*scale_*ScreenScale, 157.71428f*scale_*ScreenScale), button_pistol_info);
GUI.DrawTexture (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), off_buy);
}
//us//
if(shop_info==2){
GUI.Label (new Rect ((Screen.width/2)-(177*scale_*ScreenScale  ), (Screen.height/2)-(75*scale_*ScreenScale), 153.14285f*scale_*ScreenScale, 157.71428f*scale_*ScreenScale), button_usi_info);
// The price appears three times, in this label, in the coin test and in the deduction, and the
// three must change together.
GUI.Label(new Rect((Screen.width/2)-(140*scale_*ScreenScale),(Screen.height/2)+(105*scale_*ScreenScale  ), 100*scale_*ScreenScale, 20*scale_*ScreenScale ), "Price: 750Z"  );
						// The button appears only with enough coins and tier 1 owned, so tiers are
						// bought in order. With 1000 coins and tier 1, a click raises the active
						// hero to tier 2 and leaves 250 coins. act_bay becomes 2 on the next pass,
						// and off_buy then replaces the button.
						if(global.coint>=750 && act_bay==1){
						if (GUI.Button (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), "", button_buy )) {
						clik_push=true;
							if (global.hero_activ==1 && global.kody_weapon_up==1){
								global.kody_weapon_up=2;
								global.coint-=750;
							}else
						if (global.hero_activ==2 && global.eshly_weapon_up==1){
								global.eshly_weapon_up=2;
								global.coint-=750;
							}
						if (global.hero_activ==3 && global.mike_weapon_up==1){
								global.mike_weapon_up=2;
								global.coint-=750;
							}
						}
						}else GUI.DrawTexture (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), off_buy);
}
//auo//
if(shop_info==3){
GUI.Label (new Rect ((Screen.width/2)-(177*scale_*ScreenScale  ), (Screen.height/2)-(75*scale_*ScreenScale), 153.14285f*scale_*ScreenScale, 157.71428f*scale_*ScreenScale), button_avtomat_info);
GUI.Label(new Rect((Screen.width/2)-(140*scale_*ScreenScale),(Screen.height/2)+(105*scale_*ScreenScale  ), 100*scale_*ScreenScale, 20*scale_*ScreenScale ), "Price: 1500Z"  );
						// The same pattern sells tier 3 to a tier 2 hero for 1500 coins.
						if(global.coint>=1500 && act_bay==2){
						if (GUI.Button (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), "", button_buy )) {
						clik_push=true;
						if (global.hero_activ==1 && global.kody_weapon_up==2){
								global.kody_weapon_up=3;
								global.coint-=1500;
							}
						if (global.hero_activ==2 && global.eshly_weapon_up==2){
								global.eshly_weapon_up=3;
								global.coint-=1500;
							}
						if (global.hero_activ==3 && global.mike_weapon_up==2){
								global.mike_weapon_up=3;
								global.coint-=1500;
							}
						}
						}else GUI.DrawTexture (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), off_buy);

}
//plaz//
if(shop_info==4){
GUI.Label (new Rect ((Screen.width/2)-(177*scale_*ScreenScale  ), (Screen.height/2)-(75*scale_*ScreenScale), 153.14285f*scale_*ScreenScale, 157.71428f*scale_*ScreenScale), button_plasma_info);
GUI.Label(new Rect((Screen.width/2)-(140*scale_*ScreenScale),(Screen.height/2)+(105*scale_*ScreenScale  ), 100*scale_*ScreenScale, 20*scale_*ScreenScale ), "Price: 2200Z"  );
						// The same pattern sells tier 4 to a tier 3 hero for 2200 coins. With tier
						// 4 owned, no page shows a buy button.
						if(global.coint>=2200 && act_bay==3){
						if (GUI.Button (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), "", button_buy )) {
						clik_push=true;
						if (global.hero_activ==1 && global.kody_weapon_up==3){
								global.kody_weapon_up=4;
								global.coint-=2200;
							}
						if (global.hero_activ==2 && global.eshly_weapon_up==3){
								global.eshly_weapon_up=4;
								global.coint-=2200;
							}
						if (global.hero_activ==3 && global.mike_weapon_up==3){
								global.mike_weapon_up=4;
								global.coint-=2200;
							}
						}
						}else GUI.DrawTexture (new Rect ((Screen.width/2)-(165*scale_*ScreenScale  ), (Screen.height/2)+(75*scale_*ScreenScale), 138*scale_*ScreenScale, 59*scale_*ScreenScale), off_buy);
}
		}
	}
}
