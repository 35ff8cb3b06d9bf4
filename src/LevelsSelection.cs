/*
 * Draws a level-select menu with immediate-mode GUI and starts the chosen level in the same scene.
 * OnGUI scales everything from a 1280x800 layout. It always shows level 1, and shows each later
 * level only when its PlayerPrefs unlock key equals 1, drawing a lock box otherwise. Clicking a
 * level stores its number under "Level", turns off the menu camera, shows the loading object and
 * hides that level's pause and settings objects. Four seconds later, Invoke calls the matching Add
 * method, which hides loading, shows those objects again and calls ShowInterstitial on
 * AdsManager.Instance. The back button loads the "Main" scene and shows a StartApp ad at most once
 * per Start.
 */
using UnityEngine;
using StartApp;

    /// <summary>
    /// Every GameObject touched by a clicked button must be assigned in the Inspector, since
    /// calling SetActive through an unassigned reference throws at click time or when the Add
    /// method fires.
    /// </summary>
    public class LevelsSelection : MonoBehaviour {
	
	
	public AudioClip Click;
	/// <summary>
	/// Start sets this back to true, so the limit is one show each time this component starts, and
	/// the Back branch also requires OnlyOnce1.
	/// </summary>
	private bool showstartapp;	// the startapp ad shows only once when we click on back

        /// <summary>
        /// Drawn first so the buttons render above it; like every Rect here, it is in 1280x800
        /// layout units, not screen pixels.
        /// </summary>
        public Rect BackGroundR;
	public GUIStyle BackGround;
			
	public GameObject Lev1;
	public GameObject Lev2;
	public GameObject Lev3;
	public GameObject Lev4;
	public GameObject Lev5;
	
	public GameObject Lev6;
	public GameObject Lev7;
	public GameObject Lev8;
	public GameObject Lev9;
	public GameObject Lev10;
	
	public GameObject Lev11;
	public GameObject Lev12;
	public GameObject Lev13;
	public GameObject Lev14;
	public GameObject Lev15;

	public GameObject Environment;
	
	public GameObject Camera1;
	public GameObject Loading;
		
	/// <summary>
	/// Button rectangles in layout units; the matching style supplies the whole look, since every
	/// button passes an empty label.
	/// </summary>
	public Rect Level1; public GUIStyle Level1S;
	public Rect Level2; public GUIStyle Level2S;
	public Rect Level3; public GUIStyle Level3S;
	public Rect Level4; public GUIStyle Level4S;
	public Rect Level5; public GUIStyle Level5S;
	
	public Rect Level6; public GUIStyle Level6S;
	public Rect Level7; public GUIStyle Level7S;
	public Rect Level8; public GUIStyle Level8S;
	public Rect Level9; public GUIStyle Level9S;
	public Rect Level10; public GUIStyle Level10S;
	
	public Rect Level11; public GUIStyle Level11S;
	public Rect Level12; public GUIStyle Level12S;
	public Rect Level13; public GUIStyle Level13S;
	public Rect Level14; public GUIStyle Level14S;
	public Rect Level15; public GUIStyle Level15S;
	
	/// <summary>
	/// Each PauseN/SettingN pair belongs to level N: the level's button hides it and AddN shows it
	/// again once loading ends.
	/// </summary>
	public GameObject Pause1;
	public GameObject Setting1;
	
	public GameObject Pause2;
	public GameObject Setting2;
	
	public GameObject Pause3;
	public GameObject Setting3;
	
	public GameObject Pause4;
	public GameObject Setting4;
	
	public GameObject Pause5;
	public GameObject Setting5;
	
	public GameObject Pause6;
	public GameObject Setting6;
	
	public GameObject Pause7;
	public GameObject Setting7;
	
	public GameObject Pause8;
	public GameObject Setting8;
	
	public GameObject Pause9;
	public GameObject Setting9;
	
	public GameObject Pause10;
	public GameObject Setting10;
	
	public GameObject Pause11;
	public GameObject Setting11;
	
	public GameObject Pause12;
	public GameObject Setting12;
	
	public GameObject Pause13;
	public GameObject Setting13;
	
	public GameObject Pause14;
	public GameObject Setting14;
	
	public GameObject Pause15;
	public GameObject Setting15;
	
	// Pannel
	public GameObject gas; public GameObject brake; public GameObject right;   public GameObject left;   public GameObject handbrake; public GameObject camera;
	/// <summary>
	/// These and the driving controls declared just above are hidden only by the level 1 click and
	/// shown again only by Add; other levels leave them as they are.
	/// </summary>
	public GameObject pannel1; public GameObject pannel;
	
	public Rect Back;
	public GUIStyle BackS;
	
	/// <summary>
	/// Lock rectangles for levels 2 to 15; one is drawn with the shared Lock style in place of the
	/// button whenever that level's unlock key is not 1.
	/// </summary>
	public Rect Lock2; public Rect Lock3; public Rect Lock4; public Rect Lock5;  public Rect Lock6; 
	public Rect Lock7; public Rect Lock8; public Rect Lock9; public Rect Lock10; public Rect Lock11;
	public Rect Lock12; public Rect Lock13; public Rect Lock14; public Rect Lock15; 
	
	
	public GUIStyle Lock;
	
	/// <summary>
	/// Reference resolution the Rects are authored for; OnGUI divides the real screen size by these
	/// to get the scale factors.
	/// </summary>
	float native_width = 1280; 
	float native_height = 800;
	
/// <summary>
/// Static, so it is shared by every instance and kept across scene loads; Start sets it to true,
/// and Back shows the ad only while both it and showstartapp are true.
/// </summary>
public static bool OnlyOnce1=true;
	
	/// <summary>
	/// Reached only through Invoke("Add", 4.0f) from the level 1 button, so renaming it breaks that
	/// call at runtime without a compile error. It ends the loading view, shows level 1's pause and
	/// settings objects, and restores the driving panel hidden on click.
	/// </summary>
	public void Add(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause1.SetActive(true);
		Setting1.SetActive(true);
		
			// Pannel
			gas.SetActive(true);
			brake.SetActive(true);
			right.SetActive(true);
			left.SetActive(true);
			handbrake.SetActive(true);
			camera.SetActive(true);
			pannel1.SetActive(true);
			pannel.SetActive(true);
	
	}
	
	/// <summary>
	/// Same as Add for level 2 but leaves the panel objects untouched; Add3 through Add15 follow
	/// this pattern, each found by name from its level's Invoke string.
	/// </summary>
	public void Add2(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause2.SetActive(true);
		Setting2.SetActive(true);
		
	}
	
	public void Add3(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause3.SetActive(true);
		Setting3.SetActive(true);
		
	}
	
	public void Add4(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause4.SetActive(true);
		Setting4.SetActive(true);
		
	}
	
	public void Add5(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause5.SetActive(true);
		Setting5.SetActive(true);
		
	}
	
	public void Add6(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause6.SetActive(true);
		Setting6.SetActive(true);
		
	}
	
	public void Add7(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause7.SetActive(true);
		Setting7.SetActive(true);
		
	}
	
	public void Add8(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause8.SetActive(true);
		Setting8.SetActive(true);
		
	}
	
	public void Add9(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause9.SetActive(true);
		Setting9.SetActive(true);
		
	}
	
	public void Add10(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause10.SetActive(true);
		Setting10.SetActive(true);
		
	}
	
	public void Add11(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause11.SetActive(true);
		Setting11.SetActive(true);
		
	}
	
	public void Add12(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause12.SetActive(true);
		Setting12.SetActive(true);
		
	}
	
	public void Add13(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause13.SetActive(true);
		Setting13.SetActive(true);
		
	}
	
	public void Add14(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause14.SetActive(true);
		Setting14.SetActive(true);
		
	}
	
	public void Add15(){
		AdsManager.Instance.ShowInterstitial();
		Loading.SetActive(false);
		Pause15.SetActive(true);
		Setting15.SetActive(true);
		
	}
	

	
	/// <summary>
	/// Resets both ad flags, initializes the StartApp wrapper and loads an ad here, so Back can
	/// later call showAd, which it follows with another loadAd.
	/// </summary>
	void Start () {
		
			OnlyOnce1=true;
		showstartapp= true;
		//startapp code
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event; GUI.Button returns true only on
	/// the event where the click completes, so each click block runs once per click.
	/// </summary>
	void OnGUI () {
		
		
		//Set the volume to 1
		AudioListener.volume =1;
		
		
		//Get the width and height of the screen		
		float rx = Screen.width / native_width;
		// Screen sizes are ints but the native sizes are floats, so both divisions are float: on a
		// 1920x1080 screen rx = 1920/1280 = 1.5 and ry = 1080/800 = 1.35. The matrix below then
		// stretches every Rect by those factors, so layouts stretch unevenly when the aspect ratio
		// differs from 16:10.
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		
		
		// GetInt returns 0 when the key is missing, so on a fresh install the menu is drawn; any
		// other stored Restart value skips every button, including Back.
		if(PlayerPrefs.GetInt("Restart")==0){
		
		#region BackGround
		GUI.Box(BackGroundR,string.Empty,BackGround);
		#endregion
		
		
		#region Level1
			// Level 1 has no unlock check, so it is always clickable.
			if(GUI.Button(Level1,string.Empty,Level1S))
			{
				
				// Invoke fires after four seconds of scaled time, so all lines below run before
				// Add; if Time.timeScale is 0 the call does not come until time resumes.
				Invoke("Add", 4.0f);
				Pause1.SetActive(true);
				Setting1.SetActive(true);
				
				// Pannel
				gas.SetActive(false);
				brake.SetActive(false);
				right.SetActive(false);
				left.SetActive(false);
				handbrake.SetActive(false);
				camera.SetActive(false);
				pannel1.SetActive(false);
				pannel.SetActive(false);
				
				// Loading stays visible until Add turns it off.
				Loading.SetActive(true);
				Pause1.SetActive(false);
				Setting1.SetActive(false);
				
				AudioSource.PlayClipAtPoint(Click,transform.position);
				// PlayerPrefs values persist across runs; nothing in this class reads "Level"
				// back.
				PlayerPrefs.SetInt("Level",1);
				// Camera1 is already a GameObject, so .gameObject returns the same object;
				// disabling it turns off the menu camera while the level plays in this scene.
				Camera1.gameObject.SetActive(false);
				
				
            }
			
			
			#endregion
		
			#region Back
			
			// Back is drawn whatever the unlock state, so the player can always leave the menu.
			if(GUI.Button(Back,string.Empty,BackS))
			{
				//this shows the ad only onece whenever we click back
				if(OnlyOnce1 && showstartapp ){
				// loadAd runs right after showAd, and showstartapp is cleared, so later Back
				// presses before the next Start skip both calls.
				StartAppWrapper.showAd();	//startapp
				StartAppWrapper.loadAd();	//startapp
				showstartapp = false;		
				}
				
				// Forces normal time speed before leaving, since Invoke and other time-based code
				// depend on Time.timeScale.
				Time.timeScale = 1;
				
				AudioSource.PlayClipAtPoint(Click,transform.position);
				// The scene named "Main" must be listed in the build settings or the load fails.
				Application.LoadLevel("Main");
				
				AudioListener.volume =1;
				print("sound"); 
			}
			#endregion
		
		
		#region Level2
        // Level 2 is playable only when key "Level2" is exactly 1; a missing key reads as 0 and
        // draws Lock2 instead. Later levels use the same "LevelN" key pattern.
        if (PlayerPrefs.GetInt("Level2")==1)
        {	
			if(GUI.Button(Level2,string.Empty,Level2S))
			{	
				// Same sequence as level 1, except the driving panel is left unchanged; Add2 runs
				// four seconds later.
				Invoke("Add2", 4.0f);
				Loading.SetActive(true);
				Pause2.SetActive(false);
				Setting2.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",2);
				Camera1.gameObject.SetActive(false);
            }
        } else {
            //we locked the level 
            GUI.Box (Lock2,string.Empty,Lock);
        }
			#endregion
		
		#region Level3
        if (PlayerPrefs.GetInt("Level3")==1)
        {	
			if(GUI.Button(Level3,string.Empty,Level3S))
			{	
				Invoke("Add3", 4.0f);
				Loading.SetActive(true);
				Pause3.SetActive(false);
				Setting3.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",3);
				Camera1.gameObject.SetActive(false);
            }
        } else {
            //we locked the level 
            GUI.Box (Lock3,string.Empty,Lock);
        }
			#endregion
	
		#region Level4
		 if (PlayerPrefs.GetInt("Level4")==1)
        {			
			if(GUI.Button(Level4,string.Empty,Level4S))
			{	
				Invoke("Add4", 4.0f);
				Loading.SetActive(true);
				Pause4.SetActive(false);
				Setting4.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",4);
				Camera1.gameObject.SetActive(false);
            }
        } else {
            //we locked the level 
            GUI.Box (Lock4,string.Empty,Lock);
        }
			#endregion
		
		#region Level5
         if (PlayerPrefs.GetInt("Level5")==1)
        {			
			if(GUI.Button(Level5,string.Empty,Level5S))
			{
				
				Invoke("Add5", 4.0f);
				Loading.SetActive(true);
				Pause5.SetActive(false);
				Setting5.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",5);
				Camera1.gameObject.SetActive(false);
            }
		 }
         else {
                //we locked the level 
                GUI.Box (Lock5,string.Empty,Lock);
            }
			#endregion
		
		#region Level6
         if (PlayerPrefs.GetInt("Level6")==1)
        {			
			if(GUI.Button(Level6,string.Empty,Level6S))
			{
                Invoke("Add6", 4.0f);
				Loading.SetActive(true);
				Pause6.SetActive(false);
				Setting6.SetActive(false);
                AdsManager.Instance.ShowInterstitial();
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",6);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock6,string.Empty,Lock);
            }
			#endregion
		
		#region Level7
         if (PlayerPrefs.GetInt("Level7")==1)
        {			
			if(GUI.Button(Level7,string.Empty,Level7S))
			{
				
				Invoke("Add7", 4.0f);
				Loading.SetActive(true);
				Pause7.SetActive(false);
				Setting7.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",7);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock7,string.Empty,Lock);
            }
			#endregion
		
		#region Level8
         if (PlayerPrefs.GetInt("Level8")==1)
        {			
			if(GUI.Button(Level8,string.Empty,Level8S))
			{
				
				Invoke("Add8", 4.0f);
				Loading.SetActive(true);
				Pause8.SetActive(false);
				Setting8.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",8);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock8,string.Empty,Lock);
            }
			#endregion
		
		#region Level9
         if (PlayerPrefs.GetInt("Level9")==1)
        {			
			if(GUI.Button(Level9,string.Empty,Level9S))
			{
				
				Invoke("Add9", 4.0f);
				Loading.SetActive(true);
				Pause9.SetActive(false);
				Setting9.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",9);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock9,string.Empty,Lock);
            }
			#endregion
		
		#region Level10
         if (PlayerPrefs.GetInt("Level10")==1)
        {			
			if(GUI.Button(Level10,string.Empty,Level10S))
			{
				
				Invoke("Add10", 4.0f);
				Loading.SetActive(true);
				Pause10.SetActive(false);
				Setting10.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",10);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock10,string.Empty,Lock);
            }
			#endregion
		
		#region Level11
        if (PlayerPrefs.GetInt("Level11")==1)
        {	
			if(GUI.Button(Level11,string.Empty,Level11S))
			{
				
				Invoke("Add11", 4.0f);
				Loading.SetActive(true);
				Pause11.SetActive(false);
				Setting11.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",11);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock11,string.Empty,Lock);
            }
			#endregion
		
		#region Level12
		if (PlayerPrefs.GetInt("Level12")==1)
        {			
			if(GUI.Button(Level12,string.Empty,Level12S))
			{
				
				Invoke("Add12", 4.0f);
				Loading.SetActive(true);
				Pause12.SetActive(false);
				Setting12.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",12);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock12,string.Empty,Lock);
            }
			#endregion
		
		#region Level13
        if (PlayerPrefs.GetInt("Level13")==1)
        {			
			if(GUI.Button(Level13,string.Empty,Level13S))
			{
				
				Invoke("Add13", 4.0f);
				Loading.SetActive(true);
				Pause13.SetActive(false);
				Setting13.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",13);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock13,string.Empty,Lock);
            }
			#endregion
		
		#region Level14
        if (PlayerPrefs.GetInt("Level14")==1)
        {			
			if(GUI.Button(Level14,string.Empty,Level14S))
			{
				
				Invoke("Add14", 4.0f);
				Loading.SetActive(true);
				Pause14.SetActive(false);
				Setting14.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",14);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock14,string.Empty,Lock);
            }
			#endregion
		
		#region Level15
        // Level 15 ends the chain; each level's lock check is independent of the others, so a
        // stored "Level15" of 1 shows level 15 as playable even while level 14 is locked.
        if (PlayerPrefs.GetInt("Level15")==1)
        {			
			if(GUI.Button(Level15,string.Empty,Level15S))
			{
				
				Invoke("Add15", 4.0f);
				Loading.SetActive(true);
				Pause15.SetActive(false);
				Setting15.SetActive(false);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				PlayerPrefs.SetInt("Level",15);
				Camera1.gameObject.SetActive(false);
            }
        } else {
                //we locked the level 
                GUI.Box (Lock15,string.Empty,Lock);
            }			
			#endregion
		
		}
		
		
	}
}
