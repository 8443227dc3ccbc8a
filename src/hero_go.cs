/*
 * Drives one of three squad heroes, chosen by hero_number, through Unity's per-frame callbacks.
 * Start loads the hero's ammo and weapon level from the shared global fields. Each Update writes
 * health, ammo and attack state back to those fields, steers the NavMeshAgent to follow or
 * regroup, and picks the nearest enemy within 7 units. Ammo moves in three stages: reserve
 * (zapas), then magazine (magazin), then ready burst (ochered), which firing spends. At zero
 * Health, Update switches to a downed state that a nearby living teammate can revive, OnGUI draws
 * the hero's HUD slot and revival bar, and trigger callbacks apply pickups and damage.
 */
using UnityEngine;

[System.Serializable]

	public class hero_go : MonoBehaviour{
	
		/// <summary>
		/// Selects which global slot this instance reads and writes (kody for 1, eshly for 2, mike
		/// for 3), where its HUD is drawn and which Point it regroups to. Only 1, 2 and 3 are
		/// handled.
		/// </summary>
		public int hero_number = 1; 
		
		public Transform hero_point;
		public float speed = 5.0f;
		public float dist;
		
		public Transform dulo_pistol; 
		public Transform dulo_usi; 
		public Transform dulo_scarb;
		public Transform dulo_plasma; 
		
		/// <summary>
		/// Spawn point for every muzzle sound and projectile, whichever weapon is held.
		/// </summary>
		public Transform Pistol; 
		
		/// <summary>
		/// True while the hero stands still with a live target. It is mirrored each frame into
		/// global.act_*, and while any hero's copy is set, downed teammates cannot be revived.
		/// </summary>
		public bool atake_ = false;
	
		public Transform  agressor_cel_;
		public Transform bochka_cel_;
		
		public Transform PistolBulletPrefab;
		public Transform plazma_piu;
		public Transform ScarabBulletPrefab;
		public Transform sound_piu_piu;
		public Transform sound_plazma_piu;
		public Transform sound_ye_piu;
		public Transform blood_red;
		
		/// <summary>
		/// Countdown to the next shot. save_time holds the full period, which the weapon table sets
		/// and each shot restores.
		/// </summary>
		public float period_time;
		public float old_time;
		public float save_time;
		/// <summary>
		/// Rounds ready in the current burst. Each shot takes one, and an empty burst refills from
		/// magazin with up to ochered_save rounds.
		/// </summary>
		public int ochered = 3; 
		public int ochered_save; 
		
		/// <summary>
		/// Delay before an empty burst refills from the magazine. time__save_ochered holds the full
		/// value.
		/// </summary>
		public float time_ochered = 1.2f;
		public float time__save_ochered;
		public int magazin = 15;
		public int magazin_save = 15; 
		/// <summary>
		/// Reserve for the held weapon. It is copied back every frame into ammo_9mm, Ammo775 or
		/// ammo_plazmo, whichever matches the weapon.
		/// </summary>
		public int zapas = 45;
		
		/// <summary>
		/// Reload countdown. It resets to time_save_zapas when it completes and whenever the hero
		/// moves.
		/// </summary>
		public float time_zapas = 3.0f;
		public float time_save_zapas = 3.0f;
	
		/// <summary>
		/// Counts every shot fired by this hero and is never reset here.
		/// </summary>
		public int colvo;
		
		
		public GUIStyle info_text_st;
		public GUIStyle info_text_st_W;
		
		
		public Animator animator_;
		
		public Vector3 tr_old;
		
		public int weapon_ = 1;
		
		public int Health;
		
		/// <summary>
		/// Rebuilt by tag search only while the hero has no aggressor target and is not attacking.
		/// </summary>
		public GameObject[] Aggressors;
		public GameObject Agr_yes;
		public Transform _target;
		public NavMeshAgent _agent;
		
		/// <summary>
		/// Revival countdown in seconds. It is held at 3 while alive and reset to count_die
		/// whenever a teammate attacks during the downed state.
		/// </summary>
		public float time_res = 3.0f;
		
		public float dlinna_hp = 1.0f;
		public int x_pos;
		public int y_pos;
		public int max_hp;
		
		/// <summary>
		/// Per-type reserves that hold ammo while the weapon using it is not held. The pistol and
		/// the Usi share ammo_9mm.
		/// </summary>
		public int ammo_9mm = 150;
		public int Ammo775 = 90;
		public int ammo_plazmo = 51;
		
		/// <summary>
		/// Mirrors the hero's global *_weapon_up. weapon_int is the held weapon: 1 pistol, 2 Usi, 3
		/// Scarabey, 4 Plazmogun, following the table in Update.
		/// </summary>
		public int weapon_up = 1;
		public int weapon_int = 1;
		
		/// <summary>
		/// Starts true so that the first Update loads the weapon table.
		/// </summary>
		public bool new_weapon = true;
		
		public int old_weapon = 1;
		
		public GameObject weapon_Pistol;
		public GameObject weapon_Usi;
		public GameObject weapon_Scarabey;
		public GameObject weapon_Plazmogun;
		
		public  Texture weapon_Pistol_T;
		public  Texture weapon_Usi_T;
		public  Texture weapon_Scarabey_T;
		public  Texture weapon_Plazmogun_T;
		
		public GameObject clone;
		
		/// <summary>
		/// Length of the invulnerability window after a revival. time_seve_s keeps the full value
		/// so the window can be reset.
		/// </summary>
		public float time_seve = 3.0f;
		public float time_seve_s;
		/// <summary>
		/// While true, udar_zomb triggers deal no damage.
		/// </summary>
		public bool IsSaving;
		
		
		/// <summary>
		/// Rounds loaded (magazin plus ochered), recomputed each Update for the HUD.
		/// </summary>
		public int pulak_;
		
		public Transform Hero1;
		public Transform Hero2;
		public Transform Hero3;
		
		public Transform Point1;
		public Transform Point2;
		
		/// <summary>
		/// When true, the active hero heads to _target and the others regroup at Point1 or Point2.
		/// </summary>
		public bool dognat;
		
		public bool used_a;
		
		public bool yes_res;
		/// <summary>
		/// Number of deaths, capped at 5 before each increment. It sets the revival time after an
		/// interruption and scales the revival bar.
		/// </summary>
		public int count_die;
		
		 public Vector3 screenPosition;
		 public Vector3 cameraRelative;
		 
		 public Texture2D chehol_;
		 public Texture2D red_line;
		 
		 public Transform res_time_dot;
		 
		 public float line_res_var;
	 
		 /// <summary>
		 /// Steps by 0.1 per OnGUI call: down when a 1024x773 layout scaled by it is taller or
		 /// wider than the screen, up when the scaled layout is smaller in both directions. With a
		 /// 0 start on a 1920x1080 screen it rises to about 1.4, where 773*1.4 reaches 1080.
		 /// </summary>
		 public float GuiScale;
		 
		 public GUIStyle button_to_ME;
		 
		  public GUIStyle button_reload_;
		 public GUIStyle button_reload_all;
		 
		  public int time_button;
		  
		  /// <summary>
		  /// Set to 1.6 in Start regardless of the serialized value.
		  /// </summary>
		  public float HudScale = 1.0f;
		  
		 void OnGUI() {
		 
			 // OnGUI can run several times per frame, so the scale may move several steps within
			 // one frame.
			 if(Screen.height < 773*GuiScale) GuiScale -= 0.1f;
		 if(Screen.height > 773*GuiScale && Screen.width > 1024*GuiScale) GuiScale += 0.1f;
		 if(Screen.width < 1024*GuiScale) GuiScale -= 0.1f;
		 
					  info_text_st.fontSize = (int)(30*GuiScale);
		  info_text_st_W.fontSize = (int)(21*GuiScale);
		 
		 // The bar is drawn only while downed and only when the hero is in front of the camera
		 // (positive z in camera space). Screen y is flipped because GUI rects count from the top.
		 // red_line is drawn first and chehol_ over it; red_line is at most 48 wide inside the
		 // 50-wide frame.
		 if(Health <= 0) {
		 
		 screenPosition = Camera.main.WorldToScreenPoint(res_time_dot.transform.position);
    	 cameraRelative = Camera.main.transform.InverseTransformPoint(transform.position);
		if (cameraRelative.z > 0){
		  GUI.DrawTexture(new Rect(screenPosition.x-24*GuiScale, Screen.height - screenPosition.y+1*GuiScale, line_res_var*GuiScale, 8*GuiScale), red_line);
		 GUI.DrawTexture(new Rect(screenPosition.x-25*GuiScale, Screen.height - screenPosition.y, 50*GuiScale, 10*GuiScale), chehol_);
		 }
		 }
		 
		 
		 // Lower GUI.depth draws on top. With the shop or menu open, the HUD moves back to -1 so
		 // GUI with a lower depth covers it; otherwise it sits at -20000.
		 if(global.open_shop || global.open_menu) GUI.depth = -1;
		 else GUI.depth = -20000;
		 
		 
		 
		 // Each hero has its own HUD slot, 200 scaled pixels apart: hero 1 left of center, hero 2
		 // near center, hero 3 right. Every slot shows loaded rounds, the reserve and an icon.
		 if(hero_number == 1) {
						GUI.Label(new Rect((Screen.width/2)-195*GuiScale*HudScale, Screen.height - 37*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+pulak_,info_text_st);
		GUI.Label(new Rect((Screen.width/2)-248*GuiScale*HudScale, Screen.height - 41*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+zapas,info_text_st_W);
		
		
		
		
		// A weapon_int outside 1 to 4 draws no icon.
		if(weapon_int == 1) GUI.Label(new Rect((Screen.width/2)-292*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 80.18868f*GuiScale*HudScale, 52.83019f*GuiScale*HudScale), weapon_Pistol_T);
		if(weapon_int == 2) GUI.Label(new Rect((Screen.width/2)-286*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Usi_T);
		if(weapon_int == 3) GUI.Label(new Rect((Screen.width/2)-286*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Scarabey_T);
		if(weapon_int == 4) GUI.Label(new Rect((Screen.width/2)-286*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Plazmogun_T);
		 


				 // Only hero 1 draws these two buttons. They raise shared flags that every hero's
				 // Update reads and that Update clears after about 55 frames.
				 if(GUI.Button (new Rect(0,Screen.height-281*GuiScale,128*GuiScale,128*GuiScale), string.Empty, button_to_ME)) 
		 global.dognat_g = true;
		 
				if(GUI.Button (new Rect(Screen.width-110*GuiScale,Screen.height-281*GuiScale,128*GuiScale,128*GuiScale), string.Empty, button_reload_all)) 
		 global.reload_all_g = true;
		}
	
		
				 if(hero_number == 2) {
						GUI.Label(new Rect((Screen.width/2)+5*GuiScale*HudScale, Screen.height - 37*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+pulak_,info_text_st);
		GUI.Label(new Rect((Screen.width/2)-48*GuiScale*HudScale, Screen.height - 41*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+zapas,info_text_st_W);
		if(weapon_int == 1) GUI.Label(new Rect((Screen.width/2)-92*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 80.18868f*GuiScale*HudScale, 52.83019f*GuiScale*HudScale), weapon_Pistol_T);
		if(weapon_int == 2) GUI.Label(new Rect((Screen.width/2)-86*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Usi_T);
		if(weapon_int == 3) GUI.Label(new Rect((Screen.width/2)-86*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Scarabey_T);
		if(weapon_int == 4) GUI.Label(new Rect((Screen.width/2)-86*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Plazmogun_T);
		 }
		 
		 
		  if(hero_number == 3) {
						GUI.Label(new Rect((Screen.width/2)+205*GuiScale*HudScale, Screen.height - 37*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+pulak_,info_text_st);
		GUI.Label(new Rect((Screen.width/2)+151*GuiScale*HudScale, Screen.height - 41*GuiScale*HudScale, 69.2f*GuiScale*HudScale, 69.2f*GuiScale*HudScale), string.Empty+zapas,info_text_st_W);
		if(weapon_int == 1) GUI.Label(new Rect((Screen.width/2)+108*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 80.18868f*GuiScale*HudScale, 52.83019f*GuiScale*HudScale), weapon_Pistol_T);
		if(weapon_int == 2) GUI.Label(new Rect((Screen.width/2)+114*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Usi_T);
		if(weapon_int == 3) GUI.Label(new Rect((Screen.width/2)+114*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Scarabey_T);
		if(weapon_int == 4) GUI.Label(new Rect((Screen.width/2)+114*GuiScale*HudScale, Screen.height - 132*GuiScale*HudScale, 69.95885f*GuiScale*HudScale, 46.090534f*GuiScale*HudScale), weapon_Plazmogun_T);
		 }
		 
		 
		 }
		 


		 
		 /// <summary>
		 /// Runs once, before the first Update. The weapon table values it caches here are replaced
		 /// when that Update loads the held weapon.
		 /// </summary>
		 void Start (){
HudScale = 1.6f;		 

		 time_seve_s = time_seve;
		 
		 
		 // Health as set in the Inspector becomes the maximum, and the same value is published to
		 // this hero's global slot.
		 max_hp = Health;
		 

		 
		
		 
		 		
		save_time = period_time;
		 
		 time__save_ochered = time_ochered; 
		 time_save_zapas = time_zapas;
		 magazin_save = magazin;
		 		
		 
		 
		 // Only the pistol and Usi models are hidden here; the first Update's weapon table then
		 // sets all four models.
		 weapon_Pistol.SetActive(false);
		 weapon_Usi.SetActive(false);
		 
		 
		  // Loads this hero's ammo and weapon level from its global slot, replacing the serialized
		  // values. Update writes them back every frame afterwards.
		  if(hero_number == 1){
		 global.max_hp_kody = max_hp;
		 global.hp_kody = Health;
		 
		ammo_9mm = global.kody_ammo_9mm;
		 Ammo775 = global.kody_ammo_775;
		ammo_plazmo = global.kody_ammo_plazmo;
		
		weapon_up = global.kody_weapon_up;
		weapon_int = weapon_up;
		
		 
		 }
		 
		 if(hero_number == 2){
		 global.hp_eshly = Health;
		 		 global.max_hp_eshly = max_hp;
		 
		ammo_9mm = global.eshly_ammo_9mm;
		 Ammo775 = global.eshly_ammo_775;
		ammo_plazmo = global.eshly_ammo_plazmo;
		
		weapon_up = global.eshly_weapon_up;
		weapon_int = weapon_up;
		 }
		 
		  if(hero_number == 3){
		  		 
		global.max_hp_mike = max_hp;
			 global.hp_mike = Health;
			  
			ammo_9mm = global.mike_ammo_9mm;
		 Ammo775 = global.mike_ammo_775;
		ammo_plazmo = global.mike_ammo_plazmo;
		
		weapon_up = global.mike_weapon_up;
		weapon_int = weapon_up;
		 }
		 
		 }
		 
		 void Update(){
		 
		 
		 
		 // Revival bar width in GUI units. While count_die is 0, float division gives infinity,
		 // which the clamp turns into 48. Example: count_die 2 and time_res 1 give 48*1/2 = 24.
		 line_res_var = 48*time_res/count_die;
		 
		 if(line_res_var > 48) line_res_var = 48;
		 
		 if(count_die > 5) count_die = 5;
		 
		 // On the frame Health first reaches 0 the tag is still Player; the downed branch later in
		 // this Update changes it to Dead. Each death therefore counts once.
		 if(Health <= 0 &&  gameObject.tag == "Player"){
		 count_die++;
		
		 global.total_dead++;
		 }
	 
	 	 
	 pulak_ = magazin + ochered;
	 
	 
	 // After a revival, time_seve counts down from time_seve_s. When it drops below 0, damage
	 // applies again, and it is refilled while not saving.
	 if(IsSaving){
	 time_seve -= Time.deltaTime;
	 
	 
	 if(!(time_seve >= 0)) {
		
	 	IsSaving = false;
	 
	 
	 	}
	 
		 
		 }else {
		 
		 time_seve = time_seve_s;
		 }
		 
		 	   
	 
	 // Clamps overheal from pickups one frame after it is applied.
	 if(Health > max_hp) Health = max_hp;

	 	 	   
	 // Publishes this hero's health and ammo to its global slot every frame and pulls weapon_up
	 // back.
	 if(hero_number == 1){
	 global.max_hp_kody = max_hp;
	 global.hp_kody = Health;
	 
		global.kody_ammo_9mm = ammo_9mm;
		global.kody_ammo_775 = Ammo775;
		global.kody_ammo_plazmo = ammo_plazmo;
		
		weapon_up = global.kody_weapon_up;
		
	 }
	 
	 if(hero_number == 2){
	 global.hp_eshly = Health;
	global.max_hp_eshly = max_hp;
	 
	global.eshly_ammo_9mm = ammo_9mm;
		global.eshly_ammo_775 = Ammo775;
		global.eshly_ammo_plazmo = ammo_plazmo;
		
		weapon_up = global.eshly_weapon_up;
	 }
	 
	  if(hero_number == 3){
	  	   
	global.max_hp_mike = max_hp;
	 global.hp_mike = Health;
	  
	global.mike_ammo_9mm = ammo_9mm;
		global.mike_ammo_775 = Ammo775;
		global.mike_ammo_plazmo = ammo_plazmo;
		
		weapon_up = global.mike_weapon_up;
	 }
	 
		
		 if(hero_number == 1) global.act_kody = atake_;
		 if(hero_number == 2) global.act_eshly = atake_;
		 if(hero_number == 3) global.act_mike = atake_;
	 	


		// Everything down to the matching else runs only while alive; the else is the downed
		// state.
		if(Health > 0){
		
		  
 
				 // Hysteresis: following starts when either teammate is more than 10 units from
				 // the active hero and stops when either is within 3. Between 3 and 10 the
				 // previous value stays.
				 if(global.hero_activ == 1){
 if(Vector3.Distance (Hero2.position, Hero1.transform.position) > 10 || Vector3.Distance (Hero3.position, Hero1.transform.position) > 10)  dognat = true;  
 if(Vector3.Distance (Hero2.position, Hero1.transform.position) < 3 || Vector3.Distance (Hero3.position, Hero1.transform.position) < 3)  dognat = false; 
			 }
			 
					 if(global.hero_activ == 2){
 	if(Vector3.Distance (Hero1.position, Hero2.transform.position) > 10 || Vector3.Distance (Hero3.position, Hero2.transform.position) > 10)  dognat = true;  
 	if(Vector3.Distance (Hero1.position, Hero2.transform.position) < 3 || Vector3.Distance (Hero3.position, Hero2.transform.position) < 3)  dognat = false; 
			 }
			 
					 if(global.hero_activ == 3){
			 	if(Vector3.Distance (Hero2.position, Hero3.transform.position) > 10 || Vector3.Distance (Hero1.position, Hero3.transform.position) > 10)  dognat = true;  
 	if(Vector3.Distance (Hero2.position, Hero3.transform.position) < 3 || Vector3.Distance (Hero1.position, Hero3.transform.position) < 3)  dognat = false; 
			 }
		
		// The active hero never starts following because of distance.
		if(hero_number == 1 && global.hero_activ == 1) dognat = false;
		if(hero_number == 2 && global.hero_activ == 2) dognat = false;
		if(hero_number == 3 && global.hero_activ == 3) dognat = false;
		
	// The hit animation plays only on the active hero; every hero clears its other animation
	// flags. used_a is cleared each Update, so hit stays on only while OnTriggerStay keeps raising
	// it.
	if(used_a) {
	if(hero_number == 1 && global.hero_activ == 1) animator_.SetBool("hit", true);
if(hero_number == 2 && global.hero_activ == 2) animator_.SetBool("hit", true);
if(hero_number == 3 && global.hero_activ == 3) animator_.SetBool("hit", true);
animator_.SetBool("idle", false);
animator_.SetBool("run", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		  animator_.SetBool("reload", false);
		}
		else {
		
		animator_.SetBool("hit", false);
		
		}
		
		used_a = false;
		
						
	  	 // Placed after the forced reset above, so F still makes the active hero follow.
	  	 if(Input.GetKeyDown(KeyCode.F)){
	 dognat = true;
	 }
	 
	   if(!dognat && global.dognat_g) dognat = global.dognat_g;
	   
	   // The shared button flags stay raised for about 55 frames so every hero's Update sees them,
	   // then get cleared. Each hero's counter restarts while none is raised, so every press counts
	   // from 0. All three flags share one counter, so two flags raised together run out sooner.
	   if(!global.dognat_g && !global.reload_all_g && !global.reload_g) time_button = 0;
	   if(time_button > 55 && global.dognat_g) {
		   global.dognat_g = false;
		   time_button = 0;
		   }
	   else if(global.dognat_g) time_button++;
			   
			   	   if(time_button > 55 && global.reload_all_g) {
		   global.reload_all_g = false;
		   time_button = 0;
		   }
	   else if(global.reload_all_g) time_button++;
	   
	     if(time_button > 55 && global.reload_g) {
		   global.reload_g = false;
		   time_button = 0;
		   }
	   else if(global.reload_g) time_button++;

	// While following, the active hero runs to _target at 4.5. The others go to a regroup point at
	// 3 and move hero_point there: Point1 when hero 1 is active, Point2 when hero 3 is active, and
	// Point1 for hero 1 or Point2 for hero 3 when hero 2 is active.
	if(dognat){
	
	
	 if(hero_number == 1 && global.hero_activ == 1) {
	 _agent.SetDestination(_target.position);
			_agent.stoppingDistance = 0;
			_agent.speed = 4.5f;
			}
			if(hero_number == 2 && global.hero_activ == 2) {
			_agent.SetDestination(_target.position);
			_agent.stoppingDistance = 0;
			_agent.speed = 4.5f;
			}
			if(hero_number == 3 && global.hero_activ == 3) {
			_agent.SetDestination(_target.position);
			_agent.stoppingDistance = 0;
			_agent.speed = 4.5f;
			}
			
			
			if(hero_number == 2 && global.hero_activ == 1) {
			_agent.SetDestination(Point1.position);
			hero_point.position = Point1.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
			if(hero_number == 3 && global.hero_activ == 1) {
			_agent.SetDestination(Point1.position);
			hero_point.position = Point1.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
				if(hero_number == 2 && global.hero_activ == 3) {
			_agent.SetDestination(Point2.position);
			hero_point.position = Point2.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
			
			
				if(hero_number == 1 && global.hero_activ == 3) {
			_agent.SetDestination(Point2.position);
			hero_point.position = Point2.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
			if(hero_number == 1 && global.hero_activ == 2) {
			_agent.SetDestination(Point1.position);
			hero_point.position = Point1.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
			if(hero_number == 3 && global.hero_activ == 2) {
			_agent.SetDestination(Point2.position);
			hero_point.position = Point2.transform.position;
			_agent.stoppingDistance = 0;
			_agent.speed = 3.0f;
			}
			
	}
	
			else {
			// Not following: every hero paths to _target at its own speed. stoppingDistance is
			// left at whatever was last set.
			if(hero_number== 1)  _agent.speed = 4.5f;
			if(hero_number== 2)  _agent.speed = 5;
			if(hero_number== 3)  _agent.speed = 4f;
			_agent.SetDestination(_target.position);
							
			}
			
			
		
	 
	 
	 
	 // A weapon change, and the first frame, reload the weapon table below. That
	 // empties the magazine and the burst and takes zapas from the matching reserve, so rounds
	 // already loaded are lost unless a reload has returned them.
	 if(weapon_int != old_weapon) new_weapon = true;
		
		// The pistol starts with 6 ready rounds and an empty magazine. Those 6 are not taken from
		// zapas.
		if(weapon_int == 1 && new_weapon){
		weapon_Pistol.SetActive(true);
		weapon_Usi.SetActive(false);
		weapon_Scarabey.SetActive(false);
		weapon_Plazmogun.SetActive(false);
		
			period_time = 0.53f;
			ochered = 6;
			ochered_save = 6; 
			time_ochered = 0.6f;
			magazin = 0;
			magazin_save = 6; 
			zapas = ammo_9mm;
			time_zapas = 2;
			save_time = period_time;
		 
			time__save_ochered = time_ochered; 
			time_save_zapas = time_zapas;
		 
		}
		
		// Usi example: after 1 s, a 5-round burst is drawn from the 15-round magazine, and shots
		// come every 0.133 s.
		if(weapon_int == 2 && new_weapon){
		weapon_Pistol.SetActive(false);
		weapon_Usi.SetActive(true);
		weapon_Scarabey.SetActive(false);
		weapon_Plazmogun.SetActive(false);
		
			period_time = 0.133f;
			ochered = 0;
			ochered_save = 5; 
			time_ochered = 1f;
			magazin = 0;
			magazin_save = 15; 
			zapas = ammo_9mm;
			time_zapas = 2;
			save_time = period_time;
		 
			time__save_ochered = time_ochered; 
			time_save_zapas = time_zapas;
		 
		}
		
		if(weapon_int == 3 && new_weapon){
		weapon_Pistol.SetActive(false);
		weapon_Usi.SetActive(false);
		weapon_Scarabey.SetActive(true);
		weapon_Plazmogun.SetActive(false);
		
			period_time = 0.133f;
			ochered = 0;
			ochered_save = 3; 
			time_ochered = 0.5f;
			magazin = 0;
			magazin_save = 30; 
			zapas = Ammo775;
			time_zapas = 2;
			save_time = period_time;
		 
			time__save_ochered = time_ochered; 
			time_save_zapas = time_zapas;
		 
		}
		
			// With time_ochered 0, the countdown goes negative on the first frame, so each plasma
			// round is readied at once and fired every 0.53 s.
			if(weapon_int == 4 && new_weapon){
		weapon_Pistol.SetActive(false);
		weapon_Usi.SetActive(false);
		weapon_Scarabey.SetActive(false);
		weapon_Plazmogun.SetActive(true);
		
			period_time = 0.53f;
			ochered = 0;
			ochered_save = 1; 
			time_ochered = 0f;
			magazin = 0;
			magazin_save = 17; 
			zapas = ammo_plazmo;
			time_zapas = 2;
			save_time = period_time;
		 
			time__save_ochered = time_ochered; 
			time_save_zapas = time_zapas;
		 
		}
		
		
		old_weapon = weapon_int;
		
		new_weapon = false;


		
		
		// Writes the reserve back to its type, so switching weapons does not lose the unspent
		// reserve.
		if(weapon_int == 1 || weapon_int == 2) ammo_9mm = zapas;
		if(weapon_int == 3) Ammo775 = zapas;
		if(weapon_int == 4) ammo_plazmo = zapas;
		
		
		// Keeps the revival timer full while alive, so each downing starts from 3 seconds.
		time_res = 3;
		
	// Picks the nearest aggressor strictly closer than 7 units. min_dist shrinks with each hit, so
	// the last one assigned is the closest. An empty search leaves no target.
	if(!agressor_cel_ && !atake_) {
	Aggressors = GameObject.FindGameObjectsWithTag("agresor");
		
		float min_dist = 7;
			foreach(GameObject aggressor in Aggressors){
		float distance = Vector3.Distance(aggressor.transform.position, transform.position);
		if(distance < min_dist) {
		
		agressor_cel_ = aggressor.transform;
		
		min_dist = distance;
		
		
		}
		
		}
		}
		
		// Drops a target whose agresor hp_ is at or below 0, so the next frame can search again.
		if(agressor_cel_){
		agresor b = null; 
		b = (agresor)agressor_cel_.GetComponent("agresor");
		
		if(b.hp_ <= 0) {
		agressor_cel_ = null;
		}
		}
		
		if(bochka_cel_) {
		
		agresor_ c = null;
		c = (agresor_)bochka_cel_.GetComponent("agresor_");
		if(c.hp_ <= 0) {
		bochka_cel_ = null;
		}
		
		}
		
		if(!agressor_cel_ && !bochka_cel_) atake_ = false;
		

		
		// Vector3 equality in Unity is approximate. A hero that has not moved since last frame
		// attacks if it has a target; a moving hero runs and stops attacking.
		if(transform.position == tr_old){
		
		if(agressor_cel_ || bochka_cel_) atake_ = true;
		
		if(!atake_) {
		
		animator_.SetBool("idle", true);
		animator_.SetBool("run", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		  animator_.SetBool("reload", false);
		
		
		}
		} else  {
		
		animator_.SetBool("run", true);
		animator_.SetBool("idle", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		  animator_.SetBool("reload", false);
		  
		  atake_ = false;
		
		}
		
		
		
		// A shared reload request unloads only the active hero. Unloading returns the magazine and
		// the burst to zapas; with both empty and the hero still, the timed reload below then
		// refills the magazine.
		if(global.reload_g && global.hero_activ == 1 && hero_number == 1){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
					if(global.reload_g && global.hero_activ == 2 && hero_number == 2){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
							if(global.reload_g && global.hero_activ == 3 && hero_number == 3){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
		
		
						// Unloads every hero, whichever is active.
						if(global.reload_all_g){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
		
		
		
		
		if( Input.GetKeyDown(KeyCode.R) && global.hero_activ == 1 && hero_number == 1){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
					if( Input.GetKeyDown(KeyCode.R) && global.hero_activ == 2 && hero_number == 2){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
							if( Input.GetKeyDown(KeyCode.R) && global.hero_activ == 3 && hero_number == 3){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
								// Shift+R unloads every hero, not only the active one.
								if( Input.GetKeyDown(KeyCode.R) && Input.GetKey(KeyCode.LeftShift)){
		zapas += magazin;
		zapas += ochered;
		magazin = 0;
		ochered = 0;
		}
		
		
		
		
		// Refills the burst after time_ochered. Example: ochered_save 5 with magazin 15 gives
		// ochered 5 and magazin 10; if magazin is 3, ochered becomes 3 and magazin 0.
		if(ochered < 1 && magazin > 0){
		time_ochered -= Time.deltaTime;
	
		if(!(time_ochered >= 0)) {
		if(ochered_save <= magazin){
			magazin -= ochered_save; 
			ochered = ochered_save;
			}
			else{
			ochered = magazin;
			magazin = 0;
			}
			
			
		time_ochered = time__save_ochered;
	 
		 }
		 
		 }
		 
		 
		
		
		
		// Reloads only when burst and magazine are both empty, the hero is still and reserve
		// remains; moving restarts the countdown. Example: zapas 90 and magazin_save 30 give
		// magazin 30 and zapas 60, while zapas 20 gives magazin 20 and zapas 0.
		if(ochered < 1 && magazin < 1) {
		if(transform.position == tr_old && zapas > 0){
		animator_.SetBool("reload", true);
		
		time_zapas -= Time.deltaTime;
	
			
		
		if(!(time_zapas >= 0)) {
		if(magazin_save <= zapas){
			zapas -= magazin_save; 
			magazin  = magazin_save;
			
		}
			else{
			magazin = zapas;
			zapas = 0;
			}
			
			
		time_zapas  = time_save_zapas;
	 
		 }
		 
		
		 }
		else time_zapas = time_save_zapas;
		 } else animator_.SetBool("reload", false);
		 
		 
		
		
	
		// Saved after the reload check, so the next frame's stillness tests compare against this
		// frame.
		tr_old = transform.position;
		
		if(atake_){
		
		if(agressor_cel_) {
		// When both targets exist, the later LookAt at the barrel wins.
		transform.LookAt(agressor_cel_);
		}
		
		if(bochka_cel_) {
		transform.LookAt(bochka_cel_);
		}
		
		
		
		// Zeroes pitch and then roll, keeping only yaw so the hero stays upright.
		transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
		
		animator_.SetBool("idle", true);
		animator_.SetBool("run", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		
		// Fires one round per period_time while the burst has rounds. When the burst is empty the
		// timer is refilled, so the first shot of a burst comes one full period after it is ready.
		// Pistol and Usi share the bullet prefab, and Usi and Scarabey share the shot_u animation.
		if(ochered > 0) {
		animator_.SetBool("idle", false);
		animator_.SetBool("run", false);
		 if(weapon_int == 1) animator_.SetBool("Shot_p", true);
		 if(weapon_int == 2) animator_.SetBool("shot_u", true);
		  if(weapon_int == 3) animator_.SetBool("shot_u", true);
		  if(weapon_int == 4) animator_.SetBool("Shot_p", true);
		 period_time -= Time.deltaTime;

		if(!(period_time >= 0)) {
		 
		if(weapon_int == 4) {
		
		
		Instantiate(sound_plazma_piu, Pistol.position, Pistol.rotation);
		
		
		
		
		Instantiate(plazma_piu, Pistol.position, Pistol.rotation);
		}
		
		if(weapon_int == 3) {
		
		
		
		Instantiate(sound_ye_piu, Pistol.position, Pistol.rotation);
		Instantiate(ScarabBulletPrefab, Pistol.position, Pistol.rotation);
		}
		
		if(weapon_int == 2) {
		
		
		Instantiate(sound_piu_piu, Pistol.position, Pistol.rotation);
		Instantiate(PistolBulletPrefab, Pistol.position, Pistol.rotation);
		}
		
		if(weapon_int == 1) {
		
		
		Instantiate(sound_piu_piu, Pistol.position, Pistol.rotation);
		Instantiate(PistolBulletPrefab, Pistol.position, Pistol.rotation);
		}
	
		
		// Counts every shot globally, one per round.
		global.total_shot++;
		
		ochered--;
		
		colvo++;
		
		
		period_time = save_time;
		
		}
		}
		} else period_time = save_time;
		
		
		
		
		
		
		 // Pins height to 0.1 each frame while alive, as the downed branch does.
		 Vector3 a = transform.position;
		a.y = 0.1f;
		transform.position = a;


		} else {

		
		
		 Vector3 a = transform.position;
		a.y = 0.1f;
		transform.position = a;
		
		
		atake_ = false;
		
		// Downed: the Dead tag and disabled collider and agent take the hero out of tag searches
		// and pathing until revived.
		gameObject.tag = "Dead";
		collider.enabled = false;
		_agent.enabled = false;
		
		animator_.SetBool("idle", false);
		animator_.SetBool("run", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		  animator_.SetBool("reload", false);
		  animator_.SetBool("Die", true);
		  
		  // Revival needs some hero alive, no hero attacking, and a living teammate within 2
		  // units. yes_res is cleared when the revival completes and by the outer else.
		  if(global.hp_kody > 0 || global.hp_eshly > 0 || global.hp_mike > 0){
		  
		  if(!global.act_kody && !global.act_eshly && !global.act_mike){
		  	  
		  if(hero_number == 1) {
		  if(Vector3.Distance(Hero2.position, transform.position) < 2 && global.hp_eshly > 0)
		  
		  yes_res = true;
		  
		    	  if(Vector3.Distance(Hero3.position, transform.position) < 2 && global.hp_mike > 0)
		  
		  yes_res = true;
		  }
		  
		  if(hero_number == 2) {
		  if(Vector3.Distance(Hero1.position, transform.position) < 2 && global.hp_kody > 0)
		  
		  yes_res = true;
		  
		  if(Vector3.Distance(Hero3.position, transform.position) < 2 && global.hp_mike > 0)
		  
		  yes_res = true;		  
		  }
		  
  
	if(hero_number == 3) {
		  if(Vector3.Distance(Hero2.position, transform.position) < 2 && global.hp_eshly > 0)
		  
		  yes_res = true;
		  
		   if(Vector3.Distance(Hero1.position, transform.position) < 2 && global.hp_kody > 0)
		  
		  yes_res = true;		  
		  }

		  
		  // The countdown only advances in frames where no hero is attacking. Example: after a
		  // first downing with no interruption it lasts 3 s.
		  if(yes_res){
		  time_res -= Time.deltaTime;
		  
		 
		 if(!(time_res >= 0)) {
		 
		 gameObject.tag = "Player";
		collider.enabled = true;
		_agent.enabled = true;
		
		animator_.SetBool("idle", true);
		animator_.SetBool("run", false);
		 animator_.SetBool("Shot_p", false);
		 animator_.SetBool("shot_u", false);
		 animator_.SetBool("shot_a", false);
		  
		  animator_.SetBool("Die", false);
		 
		  // Integer division, so max_hp 100 revives with 25 and max_hp 3 with 0.
		  Health = max_hp / 4;
		
		
	
		 // Starts the invulnerability window counted down in Update.
		 IsSaving = true;
		 yes_res = false;
		 
		 }
		 
		  }
		  } else {
		  	  
		// Any teammate attacking resets the timer to count_die seconds and drops the reviver, so
		// revival restarts after combat. Example: on a third downing the reset gives 3 s.
		time_res = 1 * count_die;
		 yes_res = false;
		}
		  
		  }
		


		}
	
	
		// While the shop is open, the held weapon follows the hero's bought level each frame,
		// which triggers the weapon-table reload.
		if(!global.open_shop){
		
		
		} else {
		if(hero_number == 1) weapon_int = global.kody_weapon_up;
		if(hero_number == 2) weapon_int = global.eshly_weapon_up;
		if(hero_number == 3) weapon_int = global.mike_weapon_up;
		
		}
		







	
		// A bought ammo pack goes into zapas when the matching weapon is held, otherwise into the
		// hero's reserve, as a pickup does. The flag is cleared so the pack counts once.
		if(global.kody_ammo_9mm_up && Health > 0 && hero_number == 1){
		if(weapon_int == 1  || weapon_int == 2) zapas += 100;
		else ammo_9mm += 100;
		
		global.kody_ammo_9mm_up = false;
		}
		
		if(global.eshly_ammo_9mm_up && Health > 0 && hero_number == 2){
		if(weapon_int == 1  || weapon_int == 2) zapas += 100;
		else ammo_9mm += 100;
		
		global.eshly_ammo_9mm_up = false;
		}
		
				if(global.mike_ammo_9mm_up && Health > 0 && hero_number == 3){
		if(weapon_int == 1  || weapon_int == 2) zapas += 100;
		else ammo_9mm += 100;
		
		global.mike_ammo_9mm_up = false;
		}
		
				if(global.kody_ammo_775_up && Health > 0 && hero_number == 1){
		if(weapon_int == 3) zapas += 100;
		else Ammo775 += 100;
		
		global.kody_ammo_775_up = false;
		}
		
				if(global.eshly_ammo_775_up && Health > 0 && hero_number == 2){
		if(weapon_int == 3 ) zapas += 100;
		else Ammo775 += 100;
		
		global.eshly_ammo_775_up = false;
		}
		
				if(global.mike_ammo_775_up && Health > 0 && hero_number == 3){
		if(weapon_int == 3) zapas += 100;
		else Ammo775 += 100;
		
		global.mike_ammo_775_up = false;
		}
		
				if(global.kody_ammo_plazmo_up && Health > 0 && hero_number == 1){
		if(weapon_int == 4) zapas += 100;
		else ammo_plazmo += 100;
		
		global.kody_ammo_plazmo_up = false;
		}
		
				if(global.eshly_ammo_plazmo_up && Health > 0 && hero_number == 2){
		if(weapon_int == 4) zapas += 100;
		else ammo_plazmo += 100;
		
		global.eshly_ammo_plazmo_up = false;
		}
		
				if(global.mike_ammo_plazmo_up && Health > 0 && hero_number == 3){
		if(weapon_int == 4) zapas += 100;
		else ammo_plazmo += 100;
		
		global.mike_ammo_plazmo_up = false;
		}
		


		 }
		 
		 /// <summary>
		 /// Sets used_a for every physics step spent inside a Used_ trigger; Update consumes the
		 /// flag.
		 /// </summary>
		 void OnTriggerStay ( Collider collision  ) {
		 
		 
		 
		 if(collision.collider.CompareTag("Used_")) used_a = true;
		 
		 }
		 
		 
		void OnTriggerEnter ( Collider collision  ) {
		  
		  // Pickups are matched by the exact clone name. Ammo goes into zapas when the matching
		  // weapon is held, otherwise into the reserve for its type: 100 for 9mm, 50 for 775, 25
		  // for plasma.
		  if(collision.gameObject.name == "ammo_9_(Clone)" && Health > 0){
		  if(weapon_int == 1  || weapon_int == 2) zapas += 100;
		else ammo_9mm += 100;
		  }
		  
		    if(collision.gameObject.name == "ammo_775c(Clone)" && Health > 0) {
				if(weapon_int == 3) zapas += 50;
		else Ammo775 += 50;
}
		    if(collision.gameObject.name == "energy_barrels 1(Clone)" && Health > 0) {
		if(weapon_int == 4) zapas += 25;
		else ammo_plazmo += 25;
		
		}
		
		// Heals are not clamped here; Update caps Health at max_hp on its next run.
		if(collision.gameObject.name == "HZ_Dog(Clone)" && Health > 0) {
		global.total_hel += 75;
		Health += 75;
		
		}
		
		if(collision.gameObject.name == "Gum_(Clone)" && Health > 0) {
		global.total_hel += 15;
		
		
		 Health += 15;
		
		}
		
		// Random.Range with ints excludes the upper bound, so each hit deals 2, 3 or 4.
		if(collision.gameObject.name == "udar_zomb" && !IsSaving) {
		 
		 
		  Instantiate(blood_red, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
		 
		 int a = Random.Range(2, 5);
		 
		 Health -= a;
		 
		 global.total_damag_in += a;
		 
		 }
		 
		}
	
	}
