/*
 * Drives the main menu of a truck game. It switches between the menu, garage, shop, options and
 * level-selection panels, buys trucks with coins, and picks a level to load. Progress is kept in
 * PlayerPrefs as integer flags: "coin" holds the balance, "levelN" marks unlocked levels and
 * "buyN" marks owned trucks. Settings are kept in static GuiManager fields. Update re-reads all of
 * these every frame and redraws the toggles, truck preview, stats and locks from them. Picking a
 * level fixes the truck that level needs and opens the garage with a Go button; GOwork loads the
 * level's scene only once that truck is owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class truckselection : MonoBehaviour {

	 /// <summary>
	 /// Filled by StopAllAudio and PlayAllAudio from a scene-wide search.
	 /// </summary>
	 AudioSource[] allAudioSources;
	public AudioSource presentaudio;
	/// <summary>
	/// PlayerPrefs key ("buyN") of the truck the chosen level needs; showGarageforPlay sets it and
	/// GOwork checks it.
	/// </summary>
	private string tempCar1;
	//Main menu buttons objects
	public GameObject mainpanel,GaragePanel,shopPanel,OptionPanel;
	public GameObject loadingPanel;
	public GameObject quitPanel;
	public GameObject garageNotenoughMonyPanel;
	public GameObject qualitybutton1,qulaityButton2,QualityButton3,steringActive,butonactive,tiltactive;
	//Car objects
	public GameObject[] cars,cameras;
	public GameObject AllCameras;
	/// <summary>
	/// Selected truck, 1 to 7. It is static, so other scripts and later scene loads see the same
	/// value; showcar, prices and showBuyButton read it every frame.
	/// </summary>
	public static int presentcar;

	public  Slider power,fuel,cargo,steeringcon,handling;

	public GameObject[] mainPlay;
	/// <summary>
	/// Cached coin balance shown in Coins; Start and buy refresh it from PlayerPrefs.
	/// </summary>
	int tempcoins;
	public Text Coins;
	/// <summary>
	/// Price of the selected truck; prices writes it every frame and buy charges it.
	/// </summary>
	int buyvalue;
	public Text buyText;
	int tempcar;
	string buy1,tempBuy;
	public GameObject buyButton;
	float timer;
	string level;
	/// <summary>
	/// Level chosen to play, 1 to 20. It indexes levelPanels and loadingText at highestlevel - 1
	/// and is the scene build index that gets loaded.
	/// </summary>
	int highestlevel;
	int levelPanelname;
	public GameObject[] levelPanels;
	public GameObject lightsTruck;
	/// <summary>
	/// True while the garage is opened for a chosen level; Garage then shows Go and hides the truck
	/// arrows.
	/// </summary>
	bool shouldGoappear;
	public GameObject Go;
	public GameObject sensLow,sensHigh;
	public GameObject[] loadingText;

	public GameObject soundOnButton, soundOffButton;
	public Text MainLoadingText;
	public GameObject nextcar,prevCar;
	public static bool gameplayed, isplayingOn;
	//UI unlocks and panels etc...
	public GameObject[] levelsPan;
	bool shouldSelectLevel;
	/// <summary>
	/// Index of the visible level-selection page, 0 to 3.
	/// </summary>
	int levelpannum;
	string templevel1;
	public GameObject[] levellocks;
	/// <summary>
	/// Zero-based index of the highest unlocked level, computed by unlock.
	/// </summary>
	int highLock;
	/// <summary>
	/// One-shot flags for the ad and loading-panel logic in Update.
	/// </summary>
	bool adBool, adBool1;
	//Levels
	// Use this for initialization

	public GameObject rateButton,privaybutton,removeaddButton,unlockmissionbutton;
	public bool showadds;

	void Start () {
		adBool = true;
		adBool1 = true;


		// The ad SDKs are initialised and an interstitial is requested first, so one can be ready
		// while the loading panel is up.
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		StartApp.StartAppWrapper.showSplash();
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID"); // for banner and interstitial ads
		admob.Admob.Instance().loadInterstitial();
		// Level 1 and truck 1 are always marked unlocked and owned, so a new player can play at
		// once.
		PlayerPrefs.SetInt ("level1", 1);
		highLock = 1;
		levelpannum = 0;
		presentaudio = gameObject.GetComponent<AudioSource> ();
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("buy1", 1);
	
		// Number of seconds during which Update keeps the loading panel up on the main menu.
		timer=5;

		// GetInt returns 0 for a missing key, so this branch runs only on the first launch and
		// grants 100 coins once.
		if (PlayerPrefs.GetInt ("playedonce") == 0) {
			PlayerPrefs.SetInt ("playedonce", 1);
			PlayerPrefs.SetInt ("coin", 100);
			Debug.Log (PlayerPrefs.GetInt("coin"));
		}
		tempcoins = PlayerPrefs.GetInt("coin");

		presentcar = 1;


		// GuiManager.isnext decides whether to open on the main menu or go straight to the garage
		// for the highest unlocked level.
		if (!GuiManager.isnext) {
			turnOnMain ();
		} else {
			levelPlay ();
		}

		// When not returning to the main menu, quality and steering sensitivity are reset to low.
		if (!GuiManager.onMain) {
			qulitylow ();
			GuiManager.issensitivityhigh = false;
		}

		// gameplayed is static, so sound is forced on only the first time this runs in a session,
		// not on every scene reload.
		if(!gameplayed){
			GuiManager.soundOn=true;
			gameplayed=true;
		}
	}

	void Update () {

		// The unlock-all flag marks levels 19 and 20 on every frame. unlock then finds level 20 as
		// the highest (highLock 19) and hides locks 0 to 19.
		if(PlayerPrefs.GetInt("UNLOCKLEVELS")==1){
			PlayerPrefs.SetInt("level19",1);
			PlayerPrefs.SetInt("level20",1);
		}
		if( PlayerPrefs.GetInt("level20")==1){
			unlockmissionbutton.SetActive(false);
		}

		if(PlayerPrefs.GetInt("ADSUNLOCK")==1){
			removeaddButton.SetActive(false);
		}
		soundONOff ();
		timer -= Time.deltaTime;
		// For the first five seconds on the main menu, unless heading to the next level, the
		// loading panel stays up. An interstitial is shown as soon as the SDK reports one ready.
		if (GuiManager.onMain) {
			if (timer > 0 && !GuiManager.isnext) {

				if(adBool1 && PlayerPrefs.GetInt("ADSUNLOCK")==0){
					adBool1=false;
				}

				if (admob.Admob.Instance().isInterstitialReady()) {
					admob.Admob.Instance().showInterstitial();
				}

				loadingPanel.SetActive (true);
			}  else if(adBool  && PlayerPrefs.GetInt("ADSUNLOCK")==0){
				loadingPanel.SetActive (false);

				adBool=false;

			}
		}
		// The menu state is rebuilt from fields, PlayerPrefs and GuiManager statics every frame.
		// Buttons that only change those values therefore show their effect on the next frame.
		Coins.text = tempcoins.ToString ();

		showcar ();
		prices ();
		showBuyButton ();

		showsteeringbutton();
	
		showqulaity();

		checksensitivty ();
		unlock();
	}



	public void privacypolicy(){

		Application.OpenURL ("https://studio.example/p/privacy-policy.html");
		// Invoke calls deactiveprivacy by its name two seconds later, so renaming that method
		// stops the flag from being written.
		Invoke ("deactiveprivacy", 2);

	}

	public void deactiveprivacy(){
		PlayerPrefs.SetInt ("PolicyTick", 1);
	}

	public void rateus(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		// Same delayed-flag pattern as privacypolicy, here for the rating tick.
		Invoke ("deactiverate", 2);
	}
	public void deactiverate(){
		PlayerPrefs.SetInt ("RateTick", 1);
	}

	public void unlock(){
		
		// Scans the keys "level1" to "level21" and keeps the last zero-based index whose flag is
		// 1, so a gap does not stop the scan. For example, with level1, level2 and level5 set,
		// highLock ends at 4.
		for (int i = 0; i <=20; i++) { //level check upto
			int x = i + 1;
			templevel1 = "level" + x;

			if (PlayerPrefs.GetInt (templevel1) == 1) {
				highLock = i; 
			}

			else {
				
			}
		} 
		
		// Hides every lock up to and including highLock, so levellocks needs at least highLock + 1
		// entries.
		for (int i = 0; i <= highLock; i++) {
			     levellocks [i].SetActive (false);
		}



	}

	public void Levelselectionno(){
		// Shows only the page whose index equals levelpannum and hides the other three.
		for (int i = 0; i < 4; i++) {
			if (levelpannum == i) {
				levelsPan [i].SetActive (true);
			} else {
				levelsPan [i].SetActive (false);
			}
		}
	}

	public void nextlevel(){
		// The page index moves by one; Levelselectionno applies the change.
		levelpannum++;
		Levelselectionno ();
	}

	public void prevlevel(){
		levelpannum--;
		Levelselectionno ();
	}

	public void levelsSelected(){
		// Level selection always opens on the first page and clears level-driven garage mode.
		levelpannum = 0;
		shouldGoappear = false;
		foreach (GameObject UI in mainPlay) {
			UI.SetActive (false);
		}

		Levelselectionno ();
		garageNotenoughMonyPanel.SetActive(false);
		mainpanel.SetActive (false);
		GaragePanel.SetActive (false);
		shopPanel.SetActive (false);
		OptionPanel.SetActive (false);

	}

	public void checksensitivty(){

		if (GuiManager.issensitivityhigh) {
			sensHigh.SetActive (true);
			sensLow.SetActive (false);
		} else {
			sensHigh.SetActive (false);
			sensLow.SetActive (true);
		}

	}

	public void soundONOff(){
		// The button shown is the one that would change the state: with sound on, the off button
		// is visible. This object's AudioSource is started or stopped to match, but only when it
		// is not already in that state.
		if (GuiManager.soundOn) {
			soundOnButton.SetActive (false);
			soundOffButton.SetActive (true);
			if (!presentaudio.isPlaying){
				presentaudio.Play();
				
			}
		} else {
			soundOnButton.SetActive (true);
			soundOffButton.SetActive (false);
			if (presentaudio.isPlaying){
				presentaudio.Stop();
				
			}

		}

	}
	public void Soundon(){
		// Only the static flag changes here; soundONOff applies it on the next Update.
		GuiManager.soundOn = true;
	}

	public void soundOff(){
		GuiManager.soundOn = false;
	}

	public void sensitivtyLow(){
		sensHigh.SetActive (false);
		sensLow.SetActive (true);
		GuiManager.issensitivityhigh = false;
	}

	public void sensitivityhigh(){
		sensHigh.SetActive (true);
		sensLow.SetActive (false);
		GuiManager.issensitivityhigh = true;
	}

	public void showqulaity(){
		// The first true quality flag wins. If none is set, the three buttons keep their current
		// state.
		if (GuiManager.qual1) {
			qulaityButton2.SetActive (false);
			qualitybutton1.SetActive (true);
			QualityButton3.SetActive (false);
		} else if (GuiManager.qual2) {
			qulaityButton2.SetActive (true);
			qualitybutton1.SetActive (false);
			QualityButton3.SetActive (false);
		} else if (GuiManager.qual3) {
			qulaityButton2.SetActive (false);
			qualitybutton1.SetActive (false);
			QualityButton3.SetActive (true);
		}
	}

	public void quit(){
		quitPanel.SetActive (true);
	}

	public void Doquit(){
		Application.Quit();
	}

	public void DontQuit(){
		quitPanel.SetActive (false);
	}
	public void showBuyButton(){
		// Ownership key for the truck, e.g. "buy3" for truck 3; the buy button stays visible until
		// that flag is 1.
		tempBuy = "buy" + presentcar;
		if (PlayerPrefs.GetInt (tempBuy) == 1) {

			buyButton.SetActive(false);
		} else {
			buyButton.SetActive(true);

		}
	}

	public void back(){
		turnOnMain ();
	}


	
	public void showcar(){

		// presentcar runs from 1 to 7 while the arrays are zero-based, so index i - 1 holds truck
		// i's model and camera. Both arrays need seven entries.
		for (int i=1;i<=7;i++) {

			tempcar = i-1;
			if(presentcar== i){
				cars[tempcar].SetActive(true);
				cameras[tempcar].SetActive(true);
			}else{
				cars[tempcar].SetActive(false);
				cameras[tempcar].SetActive(false);
			}
		}
	}
		
	
	public void prices(){

		// Sets the price and stat sliders for each truck; buyvalue set here is what buy charges. A
		// presentcar outside 1 to 7 leaves the previous values in place.
		switch(presentcar){

		case 1:
			buyText.text= "50";
			buyvalue =50;
			power.value=2;
			fuel.value=3;
			cargo.value=2;
			steeringcon.value=3;
			handling.value=2;
			break;
		case 2:
			buyText.text = "100";
			buyvalue= 100;
			power.value=4;
			fuel.value=3;
			cargo.value=4;
			steeringcon.value=3;
			handling.value=4;
			break;
		case 3:
			buyText.text="140";
			buyvalue = 140;
			power.value=5;
			fuel.value=4;
			cargo.value=5;
			steeringcon.value=4;
			handling.value=4;
			break;
		case 4:
			buyText.text="200";
			buyvalue = 200;
			power.value=6;
			fuel.value=6;
			cargo.value=5;
			steeringcon.value=6;
			handling.value=5;
			break;
		case 5:
			buyText.text="250";
			buyvalue = 250;
			power.value=7;
			fuel.value=8;
			cargo.value=7;
			steeringcon.value=8;
			handling.value=7;
			break;			
		case 6:
			buyText.text="300";
			buyvalue =300;
			power.value=9;
			fuel.value=9;
			cargo.value=8;
			steeringcon.value=8;
			handling.value=8;
			break;
		case 7:
			buyText.text="350";
			buyvalue =350;
			power.value=3;
			fuel.value=4;
			cargo.value=10;
			steeringcon.value=2;
			handling.value=5;
			break;


		}

	}

	public void removeadd(){
	}


	/// <summary>
	/// Each levelN button sets the chosen level and hands off to levelsStuuffShow, which selects
	/// the truck that level needs.
	/// </summary>
	public void level1(){
		removeadd();
		highestlevel = 1;
		levelsStuuffShow ();
	}

	public void level2(){
		removeadd();
		highestlevel = 2;
		levelsStuuffShow ();
	}

	public void level3(){
		removeadd();
		highestlevel = 3;
		levelsStuuffShow ();
	}

	public void level4(){
		removeadd();
		highestlevel = 4;
		levelsStuuffShow ();
	}

	public void level5(){
		removeadd();
		highestlevel = 5;
		levelsStuuffShow ();
	}

	public void level6(){
		removeadd();
		highestlevel = 6;
		levelsStuuffShow ();
	}

	public void level7(){
		removeadd();
		highestlevel = 7;
		levelsStuuffShow ();
	}

	public void level8(){
		removeadd();
		highestlevel = 8;
		levelsStuuffShow ();
	}

	public void level9(){
		removeadd();
		highestlevel = 9;
		levelsStuuffShow ();
	}

	public void level10(){
		removeadd();
		highestlevel = 10;
		levelsStuuffShow ();
	}

	public void level11(){
		removeadd();
		highestlevel = 11;
		levelsStuuffShow ();
	}

	public void level12(){
		removeadd();
		highestlevel = 12;
		levelsStuuffShow ();
	}

	public void level13(){
		removeadd();
		highestlevel = 13;
		levelsStuuffShow ();
	}

	public void level14(){
		removeadd();
		highestlevel = 14;
		levelsStuuffShow ();
	}

	public void level15(){
		removeadd();
		highestlevel = 15;
		levelsStuuffShow ();
	}

	public void level16(){
		removeadd();
		highestlevel = 16;
		levelsStuuffShow ();
	}

	public void level17(){
		removeadd();
		highestlevel = 17;
		levelsStuuffShow ();
	}

	public void level18(){
		removeadd();
		highestlevel = 18;
		levelsStuuffShow ();
	}

	public void level19(){
		removeadd();
		highestlevel = 19;
		levelsStuuffShow ();
	}

	public void level20(){
		removeadd();
		highestlevel = 20;
		levelsStuuffShow ();
	}


	public void turnOnMain(){
		// Clears level-driven mode so the garage opens in browsing mode next time.
		shouldGoappear = false;
		foreach (GameObject UI in levelsPan) {
			UI.SetActive (false);
		}
		foreach (GameObject UI in mainPlay) {
			UI.SetActive (true);
		}
		garageNotenoughMonyPanel.SetActive (false);
		mainpanel.SetActive (true);
		GaragePanel.SetActive (false);
		shopPanel.SetActive (false);
		OptionPanel.SetActive (false);
	}

	public void shop(){
		foreach (GameObject UI in levelsPan) {
			UI.SetActive (false);
		}

		foreach (GameObject UI in mainPlay) {
			UI.SetActive (false);
		}
		mainpanel.SetActive (false);
		GaragePanel.SetActive (false);
		shopPanel.SetActive (true);
		OptionPanel.SetActive (false);
		garageNotenoughMonyPanel.SetActive(false);
	}

	public void Garage(){
		// With a level chosen, the player sees Go and cannot switch trucks. Otherwise the arrows
		// let them browse and Go stays hidden.
		if (shouldGoappear) {
			Go.SetActive (true);
			nextcar.SetActive(false);
			prevCar.SetActive(false);
		} else {

			Go.SetActive (false);
			nextcar.SetActive(true);
			prevCar.SetActive(true);

		} 
		foreach (GameObject UI in levelsPan) {
			UI.SetActive (false);
		}
		foreach (GameObject UI in mainPlay) {
			UI.SetActive (false);
		}
		
		mainpanel.SetActive (false);//keep false
		GaragePanel.SetActive (true);
		shopPanel.SetActive (false);
		OptionPanel.SetActive (false);
		removeadd ();
		
	}

	public void Option(){
		foreach (GameObject UI in mainPlay) {
			UI.SetActive (false);
		}

		foreach (GameObject UI in levelsPan) {
			UI.SetActive (false);
		}
		garageNotenoughMonyPanel.SetActive(false);
		mainpanel.SetActive (false);
		GaragePanel.SetActive (false);
		shopPanel.SetActive (false);
		OptionPanel.SetActive (true);
		removeadd ();

	}

	public void nextCar(){
		// Wraps around: after truck 7 comes truck 1.
		presentcar++;
		if (presentcar > 7) {
			presentcar = 1;
		}


	}

	public void prevcar(){
		presentcar--;
		// Wraps around: before truck 1 comes truck 7.
		if (presentcar < 1) {
			presentcar = 7;
		}

	}

	public void buy(){
		// Re-reads the saved balance rather than the cached one. Example: with 200 coins on truck
		// 3 (price 140), the balance becomes 60 and "buy3" is set to 1, so showBuyButton hides the
		// button on the next frame.
		tempcoins = PlayerPrefs.GetInt ("coin");
		if (tempcoins >=buyvalue) {
			tempcoins = tempcoins - buyvalue;
			Coins.text = tempcoins.ToString ();

			PlayerPrefs.SetInt ("coin", tempcoins);

			buy1 = "buy"+presentcar;
			PlayerPrefs.SetInt (buy1, 1);
		}else{

			// Not enough coins: this panel offers a route to the shop through wantmoney.
			MoreMoney();
		}
	}

	public void steering(){
		// The three control modes are stored as exclusive static flags; showsteeringbutton mirrors
		// them every frame.
		GuiManager.steeringselected = true;
		GuiManager.buttonSelected = false;
		GuiManager.tiltselected = false;

		steringActive.SetActive (true);
		butonactive.SetActive (false);
		tiltactive.SetActive (false);

	}

	public void button(){
		GuiManager.steeringselected = false;
		GuiManager.buttonSelected = true;
		GuiManager.tiltselected = false;
		steringActive.SetActive (false);
		butonactive.SetActive (true);
		tiltactive.SetActive (false);
		
	}

	public void tilt(){
		GuiManager.steeringselected = false;
		GuiManager.buttonSelected = false;
		GuiManager.tiltselected = true;
		steringActive.SetActive (false);
		butonactive.SetActive (false);
		tiltactive.SetActive (true);
	}


	public void qualityhighest(){

		GuiManager.qual1 = false;
		GuiManager.qual2 = false;
		GuiManager.qual3 = true;
		// Indexes the project's list of quality levels; passing true applies expensive changes
		// immediately.
		QualitySettings.SetQualityLevel(5,true);
		Debug.Log("Quality settings set to 'Fantastic'");
		qulaityButton2.SetActive (false);
		qualitybutton1.SetActive (false);
		QualityButton3.SetActive (true);
	}

	public void qualitymedium(){

		GuiManager.qual1 = false;
		GuiManager.qual2 = true;
		GuiManager.qual3 = false;
		QualitySettings.SetQualityLevel(3,true);  
		Debug.Log("Quality settings set to 'Good'");
		qulaityButton2.SetActive (true);
		qualitybutton1.SetActive (false);
		QualityButton3.SetActive (false);
	}

	public void qulitylow(){

		GuiManager.qual1 = true;
		GuiManager.qual2 = false;
		GuiManager.qual3 = false;
		QualitySettings.SetQualityLevel(0,true);  
		Debug.Log("Quality settings set to 'Fastest'");
		qulaityButton2.SetActive (false);
		qualitybutton1.SetActive (true);
		QualityButton3.SetActive (false);
	
	}

	

	public void play(){

		levelPlay ();

	}

	public void MoreMoney(){
		garageNotenoughMonyPanel.SetActive (true);
	}

	public void Dontwantmoney(){
		garageNotenoughMonyPanel.SetActive (false);
	}

	public void wantmoney(){
		shop ();

	}



	public void levelPlay(){
		isplayingOn = true;

		// Takes the highest-numbered level whose flag is 1. Example: with levels 1 to 4 unlocked,
		// highestlevel is 4, and levelsStuuffShow then selects truck 4.
		for (int i = 1; i <= 20; i++) {
			level = "level"+i;
			if (PlayerPrefs.GetInt (level) == 1) {

				highestlevel = i; 
			}

		} 
		levelsStuuffShow ();

	}



	public void levelsStuuffShow(){
		levelPanelname=highestlevel;
		// Each level requires a fixed truck; for example, level 3 needs truck 5 and level 15 needs
		// truck 7. Any other value leaves presentcar unchanged and the garage closed.
		switch(highestlevel){

		case 1:
			presentcar=1;
			showGarageforPlay();
			break;

		case 2:
			presentcar=2;
			showGarageforPlay();
			break;

		case 3:
			presentcar=5;
			showGarageforPlay();
			break;

		case 4:
			presentcar=4;
			showGarageforPlay();
			break;

		case 5:
			presentcar=6;
			showGarageforPlay();
			break;

		case 6:
			presentcar=1;
			showGarageforPlay();
			break;

		case 7:
			presentcar=3;
			showGarageforPlay();
			break;

		case 8:
			presentcar=3;
			showGarageforPlay();
			break;

		case 9:
			presentcar=6;
			showGarageforPlay();
			break;

		case 10:
			presentcar=4;
			showGarageforPlay();
			break;

		case 11:
			presentcar=4;
			showGarageforPlay();
			break;

		case 12:
			presentcar=5;
			showGarageforPlay();
			break;

		case 13:
			presentcar=5;
			showGarageforPlay();
			break;

		case 14:
			presentcar=1;
			showGarageforPlay();
			break;

		case 15:
			presentcar=7;
			showGarageforPlay();
			break;

		case 16:
			presentcar=2;
			showGarageforPlay();
			break;

		case 17:
			presentcar=2;
			showGarageforPlay();
			break;

		case 18:
			presentcar=5;
			showGarageforPlay();
			break;

		case 19:
			presentcar=1;
			showGarageforPlay();
			break;

		case 20:
			presentcar=6;
			showGarageforPlay();
			break;

		}
	}

	public void showGarageforPlay(){

		// Stores the required truck's ownership key before opening the garage, so GOwork checks
		// that truck.
		tempCar1 = "buy"+presentcar;
		shouldGoappear = true;
		Garage ();

	}
	// Loadings



	public void LoadThelevel(){
		// The scene load waits five seconds while the level's loading panel and text are shown,
		// and an interstitial is shown if one is ready.
		Invoke ("loadthelevel1", 5f);
		levelPanels [highestlevel - 1].SetActive (true);
		loadingText [highestlevel - 1].SetActive (true);
		if (admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial();
		}
	}

	public void loadthelevel1(){
			// The scene's build index equals the level number, so level N must sit at index N in
			// the build settings.
			Application.LoadLevel (highestlevel);

	}

	public void GOwork(){
		// Go does nothing until the required truck is owned; the player has to buy it first with
		// the garage buy button.
		if (PlayerPrefs.GetInt (tempCar1) == 0) {

		} else {
				LoadThelevel ();
		}
	}

	public void showsteeringbutton(){
		// The first true control flag wins. If none is set, the three buttons keep their current
		// state.
		if (GuiManager.steeringselected) {
			steringActive.SetActive (true);
			butonactive.SetActive (false);
			tiltactive.SetActive (false);
		} else if (GuiManager.buttonSelected) {
			steringActive.SetActive (false);
			butonactive.SetActive (true);
			tiltactive.SetActive (false);
		} else if (GuiManager.tiltselected) {
			steringActive.SetActive (false);
			butonactive.SetActive (false);
			tiltactive.SetActive (true);
		}
	}


	private void StopAllAudio() {


		// FindObjectsOfType returns only active objects, so AudioSources on inactive objects are
		// not stopped.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

		foreach (AudioSource audioS in allAudioSources) 
		{ 
			audioS.Stop(); 
		}
	}


	private void PlayAllAudio() {


		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

		foreach (AudioSource audioP in allAudioSources) 
		{ 
			audioP.Play(); 
		}
	}













}
