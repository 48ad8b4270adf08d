/*
 * Drives a Unity main menu built from GUITexture elements that it slides and fades with iTween to
 * switch between a title screen, a level-select strip, a settings panel and an in-app store. Start
 * looks up every element and parks most of them outside the 0–1 viewport. It then restores level
 * progress from PlayerPrefs, enters the screen chosen by the static numbers value, and hooks the
 * Google Play billing events. Update handles touches on mouse-button release by hit-testing each
 * element's screen rectangle, and while the level flag is set it also lets the player drag the
 * levels strip sideways. Purchase and inventory results write unlock flags to PlayerPrefs, then
 * call checkLocks to hide buy buttons that no longer apply.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Prime31;


public class mynewmeu : MonoBehaviour 
{
		/// <summary>
		/// Highest level number whose tile should show as unlocked. Because it is static it keeps
		/// its value across scene loads, and Start reconciles it with the saved "currentLevel"
		/// entry.
		/// </summary>
		public static int levelstoopen = 1;
		/// <summary>
		/// Level progress value. Start copies levelstoopen into it only when it saves new progress,
		/// and checkLocks needs it at 10 or more before it hides the buy-everything button.
		/// </summary>
		public static int LevelNum = 1;
		public static int numbers = 1;    // numbers check which menu screen is loaded from another screen
		private GUITexture startbg;

		private GUITexture bike;

		private GUITexture racing;
	
		private GUITexture titlebg;
	
		private GUIText score;
	
		GameObject menuareaforsound;
	
		private GUITexture morestore;

		private GUITexture homestore;

		private GUITexture share;
		private GUITexture rate;
	
		private GUITexture nbuy;
		private GUITexture ubuy;
		private GUITexture ulbuy;

		private GUITexture storebtn;
	
		private GUITexture unlockbikesandlevels;
		private GUITexture unlockbikes;
		private GUITexture noads;

		private GUITexture boxstore;
		private GUITexture storetitle;
		private GUITexture side;
		private GUITexture side1;
		private GUITexture bikebg;

		private GUITexture menutop;
	
		private GUITexture box;
	
		/// <summary>
		/// Mouse position at press time and at the current frame of a drag; Update uses the
		/// difference of their x values to scroll the levels strip.
		/// </summary>
		private Vector3  intpos;
	private Vector3 secondpos;
		private GUITexture title;
		/// <summary>
		/// True while the level-select strip is on screen; it gates the drag code at the top of
		/// Update.
		/// </summary>
		public bool level;
		private GUITexture tap;
		private GUITexture buyPro;
			private GUITexture startrace;
				private GUITexture settings;
					private GUITexture settingsbg;
					private GUITexture content;
					private GUITexture soundoff;
					private GUITexture settingmore;
					private GUITexture fb;
					private GUITexture sback;
						GUITexture selectlevel;
						GUITexture selecttrack;
				
						GUITexture selecttrackbg;
						GUITexture selecttracktop;
	
					/// <summary>
					/// Unlocked tile textures. CheckLevels assigns them to L2–L10, and Update only
					/// starts a level whose tile currently shows its matching texture here.
					/// </summary>
					public Texture level2;
					public Texture level3;
					public Texture level4;
					public Texture level5;
					public Texture level6;
					public Texture level7;
				public Texture level8;
				public Texture level9;
				public Texture level10;
				public GameObject levels;
						/// <summary>
						/// The sound button shows off while sound plays and soundon while muted, as
						/// the toggle in Update sets it.
						/// </summary>
						public Texture off;
						public Texture soundon;
						/// <summary>
						/// Flipped on each release over the sound button; it starts false, so the
						/// first tap mutes.
						/// </summary>
						private bool muted;
						private GUITexture lmore;
						private GUITexture lhome;

					public  GUITexture L2;
					public GUITexture  L3;
					public GUITexture  L4;
					public GUITexture  L5;
					public GUITexture  L6;
					public GUITexture  L7;
					public GUITexture  L8;
					public GUITexture  L9;
					public GUITexture  L10;
				/// <summary>
				/// First level tile. Unlike L2–L10 it has no texture check in Update, so level 1
				/// can always be selected.
				/// </summary>
				private GUITexture L1;

	/// <summary>
	/// Shifted 35 units left in Start and moved back 35 when the title screen is dismissed or the
	/// scene opens straight on the level list; screen switches also turn it on and off.
	/// </summary>
	public GameObject lightt;
	public GameObject noaddFreeBtn;
	public GameObject MgBtn;
	/// <summary>
	/// Checked before each purchase request in Update; set false in Start and in both purchase
	/// callbacks.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;
	// Use this for initialization
		void Start ()
		{
		bike =  GUIUtils.FindAndFit("bike");

		racing = GUIUtils.FindAndFit("racing");
	
		titlebg =  GUIUtils.FindAndFit("title bg");

		share =  GUIUtils.FindAndFit("share");	
		rate=  GUIUtils.FindAndFit("rate");

		bikebg =  GUIUtils.FindAndFit("bikebg");

		menutop =  GUIUtils.FindAndFit("menu top");

		startbg = GameObject.Find ("startbg").guiTexture;
		// Centres a full-screen inset on the object's position: on an 800×480 screen the rect is
		// (-400, -240, 800, 480), which covers the whole screen once the object sits at viewport
		// (0.5, 0.5).
		startbg.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
			
		score = GameObject.Find("score").guiText;		
		// Shows the saved final score, falling back to MotorControl.totalscore when no score has
		// been stored yet.
		score.text = " " + PlayerPrefs.GetInt("Final Score",MotorControl.totalscore) + "$";
		menuareaforsound = GameObject.Find ("Menu Area");
				// Progress reconciliation: if the static count is ahead of the saved one (say 4
				// against a saved 3), the new value is persisted; otherwise the saved value
				// replaces the static one. Either way CheckLevels then swaps in the unlocked tile
				// textures.
				if (levelstoopen > PlayerPrefs.GetInt("currentLevel",LevelNum))
		{
			LevelNum = levelstoopen;
			PlayerPrefs.SetInt("currentLevel",LevelNum);
			CheckLevels();
			
		}
		else 
		{
			Debug.Log(numbers + " :: " + PlayerPrefs.GetInt("currentLevel",LevelNum));
			levelstoopen = PlayerPrefs.GetInt("currentLevel",LevelNum);
			
			CheckLevels();
		}

			lightt.transform.position = new Vector3 ( lightt.transform.position.x - 35, lightt.transform.position.y, lightt.transform.position.z);
		

		morestore = GUIUtils.FindAndFit("morestore");

		homestore = GUIUtils.FindAndFit("homestore");

		nbuy =  GUIUtils.FindAndFit("nbuy");

		ubuy =  GUIUtils.FindAndFit("ubuy");

		ulbuy =  GUIUtils.FindAndFit("ulbuy");
	
		storebtn =  GUIUtils.FindAndFit("storebtn");

		side =GUIUtils.FindAndFit ("side");
		side1 = GUIUtils.FindAndFit ("side1");
		boxstore = GameObject.Find ("boxstore").guiTexture;
		boxstore.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);

		storetitle =  GUIUtils.FindAndFit("storetitle");

		noads =  GUIUtils.FindAndFit("noads");

		unlockbikes =  GUIUtils.FindAndFit("unlockbikes");

		unlockbikesandlevels =  GUIUtils.FindAndFit("unlockbikesandlevels");

		title = GameObject.Find ("title").guiTexture;
		title.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width / 2, -Screen.height / 2);

		tap = GUIUtils.FindAndFit ("continue");

		buyPro = GUIUtils.FindAndFit ("buyprobutton");
	
		startrace = GUIUtils.FindAndFit ("startrace");
	
		settings = GUIUtils.FindAndFit ("SETTINGS");
	
		settingsbg = GUIUtils.FindAndFit ("sett");
	
		content = GUIUtils.FindAndFit ("content");
	
		soundoff=  GUIUtils.FindAndFit ("off");
	
		settingmore=  GUIUtils.FindAndFit ("smore");
	
		fb =  GUIUtils.FindAndFit ("fb");
	
		sback =  GUIUtils.FindAndFit ("sback");
	
		selectlevel = GameObject.Find ("selectlevel").guiTexture;
		selectlevel.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);	
	
		selecttrack = GUIUtils.FindAndFit("Select-track");
	
		selecttrackbg = GUIUtils.FindAndFit("selecttrackbg");
	
		selecttracktop =  GUIUtils.FindAndFit("selecttracktop");
		lmore = GUIUtils.FindAndFit ("lmore");
		lhome = GUIUtils.FindAndFit ("lhome");

		box =  GUIUtils.FindAndFit ("box");
	
		 L1 = GUIUtils.FindAndFit("L1");
		L2 = GUIUtils.FindAndFit("L2_lock");
		L3 = GUIUtils.FindAndFit("L3_lock");
		L4 = GUIUtils.FindAndFit("L4_lock");
		L5 = GUIUtils.FindAndFit("L5_lock");
		L6 = GUIUtils.FindAndFit("L6_lock");
		L7 = GUIUtils.FindAndFit("L7_lock");
		L8 = GUIUtils.FindAndFit("L8_lock");
		L9 = GUIUtils.FindAndFit("L9_lock");
		L10 = GUIUtils.FindAndFit("L10_lock");


		//Fix The Edet Panel buttons Position
		 morestore.transform.position = new Vector3( 0.01f, 1f , 3);

		 homestore.transform.position = new Vector3( 0.47f, 1f, 3);

		 // GUITexture positions are viewport coordinates. A y of -1 or 1, or an x of 1, keeps a
		 // button outside the visible 0–1 range until a tween brings it in, and z orders
		 // overlapping textures.
		 nbuy.transform.position = new Vector3( 0.19f, -1f , 2);

		 ubuy.transform.position = new Vector3( 0.43f, -1f , 2);

		 ulbuy.transform.position = new Vector3( 0.68f, -1f, 2);
	
		 storebtn.transform.position = new Vector3( 0.85f , -1f, 1);

		 boxstore.transform.position = new Vector3( 0.5f, 0.5f, 0);

		 noads.transform.position = new Vector3 ( 1f, 0.2f, 1);

		 unlockbikes.transform.position = new Vector3 ( 1f, 0.2f, 1);
	
		 unlockbikesandlevels.transform.position = new Vector3 ( 1f, 0.2f, 1);

		 title.transform.position = new Vector3 ( -0.24f, -0.13f, 0);

		 tap.transform.position = new Vector3 (1f, 0.3f, 0);

		 buyPro.transform.position = new Vector3 (1f, 0.095f, 0);

		 startrace.transform.position = new Vector3 (0.2f, -1f, 1);

		 share.transform.position = new Vector3 (0.13f, -1f, 1);
		 rate.transform.position = new Vector3 (0.155f, -1f, 1);
		
		 settings.transform.position = new Vector3 (0f, -1f, 1);

		 // The settings background waits off to the left at x = -2; Gotosettingsup snaps it to x =
		 // 0.
		 settingsbg.transform.position = new Vector3 (-2, 0f, 0);
		
		
		 
		 soundoff.transform.position = new Vector3 ( 0.485f, -1 , 2);

		 settingmore.transform.position = new Vector3 ( 0.57f, -1 , 2);

		 fb.transform.position = new Vector3 ( 0.43f, -1 , 2);

		 sback.transform.position = new Vector3 ( 0.69f, 1 , 2);
	// Content starts fully transparent; Gotosettingsup fades it in after the panel arrives.
	Color col = content.color;
	col.a = 0;
	content.color = col;

		 content.transform.position = new Vector3 ( 0.3f, 0.35f , 1);

		 lmore.transform.position = new Vector3 ( 0f, -1f , 3);

		lhome.transform.position = new Vector3 ( 0.3f, -1f , 3);

		// The levels strip starts off to the right at x = 2; Gotolevels and the numbers == 3
		// branch tween it to x = 0.
		levels.transform.position = new Vector3 ( 2, -0.05f, 0);

		// The side elements stay hidden until SideCheck turns them on, one second after the level
		// list opens.
		side.gameObject.active = false;
		side1.gameObject.active = false;



		// numbers picks the first screen: 1 plays the title intro, 3 opens the level list
		// directly, 2 opens the store, and 4 hides the store and shows levels. Any other value
		// leaves every element where the layout above placed it.
		if (numbers == 1) 
		{
			 Starting ();
		}
		
		if (numbers == 3) 
		{
			
			StartCoroutine("SideCheck");
		
			// On this entry path the title is parked above the screen instead of tweening away.
			title.transform.position = new Vector3( 0.02f, 1f , 0);
		
			iTween.MoveTo(selectlevel.gameObject, iTween.Hash( "x", 0f, "delay", 0.3f ,"easeType", iTween.EaseType.easeOutSine ));
		
			iTween.MoveTo(selecttrack.gameObject, iTween.Hash( "x", 0f , "delay", 0.3f ,"easeType", iTween.EaseType.easeOutSine ));
		
			iTween.MoveTo(selecttrackbg.gameObject, iTween.Hash( "x", 0f , "delay", 0.3f ,"easeType", iTween.EaseType.easeOutSine ));
		
			iTween.MoveTo(selecttracktop.gameObject, iTween.Hash( "x", 0f , "delay", 0.3f ,"easeType", iTween.EaseType.easeOutSine ));
		
			// The strip slides in after 0.5 s, later than the 0.3 s backdrop, so the tiles arrive
			// over the background.
			iTween.MoveTo(levels, iTween.Hash( "x", 0 , "delay", 0.5f ,"easeType", iTween.EaseType.easeOutSine ));
		
			iTween.MoveTo(lmore.gameObject, iTween.Hash( "y", 0.09f, "delay", 0.8f, "easeType", iTween.EaseType.easeOutSine ));
			
			// Setting level to true enables strip dragging in Update.
			level = true;
		
			gameObject.SendMessage("SoundNew");
		}
		
		if (numbers == 2)
		{
			
			// Store entry: clear the main menu, then instantly hide the level-select art. The
			// store backdrop fades to half alpha after 0.5 s, and the three offers and their buy
			// buttons slide in with 0.2 s staggers.
			Menuback();
		
			iTween.FadeTo(selectlevel.gameObject, iTween.Hash( "alpha", 0f , "delay", 0.003f));
			iTween.FadeTo(selecttrack.gameObject, iTween.Hash( "alpha", 0f , "time", 0));
			iTween.FadeTo(selecttrackbg.gameObject, iTween.Hash( "alpha", 0f , "time", 0));
			iTween.FadeTo(selecttracktop.gameObject, iTween.Hash( "alpha", 0f , "time", 0));
		
		
			iTween.FadeTo(boxstore.gameObject, iTween.Hash( "alpha", 0.5 , "time", 0.5, "delay", 0.5f , "easeType", iTween.EaseType.easeOutQuint));
			iTween.FadeTo(storetitle.gameObject, iTween.Hash( "alpha", 1 , "time", 0.5, "delay", 0.5f , "easeType", iTween.EaseType.easeOutQuint));
		
			Gotolevelsdown();
			iTween.MoveTo(score.gameObject, iTween.Hash( "y", 0.85f ,"easeType", iTween.EaseType.easeOutSine));
			print(" store page ???");
		
			iTween.MoveTo(boxstore.gameObject, iTween.Hash( "x", 0.5, "easeType", iTween.EaseType.easeOutQuint ));
			iTween.MoveTo(noads.gameObject, iTween.Hash( "x", 0.15f ,"delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(unlockbikes.gameObject, iTween.Hash( "x", 0.395f ,"delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash( "x", 0.64f , "delay", 0.6f,"easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(nbuy.gameObject, iTween.Hash( "y", 0.2f , "delay", 0.2f,"easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(ubuy.gameObject, iTween.Hash( "y", 0.2f ,"delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(ulbuy.gameObject, iTween.Hash( "y", 0.2f , "delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(homestore.gameObject, iTween.Hash( "y", 0.1f , "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			
			
			
			gameObject.SendMessage("SoundNew");
		
		}
		
		if (numbers == 4) 
		{
			lightt.SetActive(true);
			// This adds back the 35 units subtracted earlier in Start, putting the light at its
			// scene position.
			lightt.transform.position = new Vector3 ( lightt.transform.position.x+ 35, lightt.transform.position.y, lightt.transform.position.z);
			Gotolevels();
			Gotostoredown();
		}

			
		

		print ( "Is exists" + numbers );
		checkLocks();
		

		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Billing is initialised first, and the handlers are attached before the inventory query
		// so its result reaches queryInventorySucceededEvent.
		GoogleIAB.init( base64EncodedPublicKey );

		// Listen to all events for illustration purposes
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		onTimeclick = false;
		// The three store products are queried so that purchases already owned, for example after
		// a reinstall, are applied through the inventory callback.
		string[] skus = new string[] {
			"com.galvidor.modernmotoracer.noads",
			"com.galvidor.modernmotoracer.unlockallbikes",
			"com.galvidor.modernmotoracer.unlockallbikesandlevels"
		};
		GoogleIAB.queryInventory( skus );
		// Mirrors the saved bike unlock flags into BikeSelection.bikebuyed slots 1–4; slot 0 is
		// not touched here.
		if(PlayerPrefs.GetString(gameEnum.Bike2UnLocked) == "true")
			BikeSelection.bikebuyed[1] = 1;
		if(PlayerPrefs.GetString(gameEnum.Bike3UnLocked) == "true")
			BikeSelection.bikebuyed[2] = 1;
		if(PlayerPrefs.GetString(gameEnum.Bike4UnLocked) == "true")
			BikeSelection.bikebuyed[3] = 1;
		if(PlayerPrefs.GetString(gameEnum.Bike5UnLocked) == "true")
			BikeSelection.bikebuyed[4] = 1;
		
		

		// Hidden until Gotolevels shows it and tweens it in.
		MgBtn.SetActive(false);
		IntegerAdsManager.Instance.ShowAd (GameState.MENU);
	}
	/// <summary>
	/// Hides each buy button whose product is already covered: no-ads by the saved flag,
	/// unlock-bikes when all five bikebuyed slots equal 1, and unlock-everything when that holds
	/// and LevelNum is at least 10. It never re-shows a button, and the nbuy check uses Unity's
	/// object truth test, so a missing nbuy is skipped.
	/// </summary>
	void  checkLocks (){
		if(PlayerPrefs.GetString("NoAds")=="true" && nbuy){
			nbuy.gameObject.SetActive(false);
		}
		
		if( BikeSelection.bikebuyed[0] == 1 && BikeSelection.bikebuyed[1] == 1 && 
		   BikeSelection.bikebuyed[2] == 1 && BikeSelection.bikebuyed[3] == 1 && BikeSelection.bikebuyed[4] == 1){
			ubuy.gameObject.SetActive(false);
		}
		
		if(BikeSelection.bikebuyed[0] == 1 && BikeSelection.bikebuyed[1] == 1 && 
		   BikeSelection.bikebuyed[2] == 1 && BikeSelection.bikebuyed[3] == 1 && BikeSelection.bikebuyed[4] == 1 &&
		   LevelNum >= 10){
			ulbuy.gameObject.SetActive(false);
		}
	}
	
	
	
	
	/// <summary>
	/// Persists the bought product's effect in PlayerPrefs and hides its button. The bike bundle
	/// sets all four bike flags, and the full bundle also saves level progress as 10, so the next
	/// Start walks CheckLevels from 10 down and unlocks every tile. checkLocks then reapplies the
	/// hiding rules.
	/// </summary>
	void 	purchaseSucceededEvent( GooglePurchase purchase, int dummyparam = 0 )
	{
		onTimeclick = false;
		if(purchase.productId == "com.galvidor.modernmotoracer.noads")
		{
			PlayerPrefs.SetString("NoAds", "true");
			nbuy.gameObject.SetActive(false);
		}

		if(purchase.productId == "com.galvidor.modernmotoracer.unlockallbikes")
		{
			PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
			ubuy.gameObject.SetActive(false); 
		}

		if(purchase.productId == "com.galvidor.modernmotoracer.unlockallbikesandlevels")
		{
			PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
			PlayerPrefs.SetInt("currentLevel",10);
			ulbuy.gameObject.SetActive(false);
		}
		checkLocks();
	}
	/// <summary>
	/// Re-queries inventory, so a product that is already owned still gets its unlocks applied. The
	/// handler also detaches itself from the failure event, so within this scene it runs for the
	/// first failure only.
	/// </summary>
	void purchaseFailedEvent( string error, int aa = 0)
	{
		onTimeclick = false;
		
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		string[] skus = new string[] {
			"com.galvidor.modernmotoracer.noads",
			"com.galvidor.modernmotoracer.unlockallbikes",
			"com.galvidor.modernmotoracer.unlockallbikesandlevels"
		};
		GoogleIAB.queryInventory( skus );
	}
	
	/// <summary>
	/// Inventory failures are ignored, and unlock state then comes only from what PlayerPrefs
	/// already holds.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}
	
	/// <summary>
	/// Applies every owned product the same way as a fresh purchase. The no-ads case only sets the
	/// flag, and checkLocks at the end hides its button. An empty purchase list changes nothing
	/// beyond rerunning checkLocks.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log(string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ));
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		
		foreach(GooglePurchase purchase in purchases)
		{
			if(purchase.productId == "com.galvidor.modernmotoracer.noads")
				PlayerPrefs.SetString("NoAds", "true");
			
			
			if(purchase.productId == "com.galvidor.modernmotoracer.unlockallbikes")
			{
				PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
				ubuy.gameObject.SetActive(false);
			}
			
			if(purchase.productId == "com.galvidor.modernmotoracer.unlockallbikesandlevels")
			{
				PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "true");
				PlayerPrefs.SetInt("currentLevel",10);
				ulbuy.gameObject.SetActive(false);
			}
			
		}
		checkLocks();
	}
	/// <summary>
	/// Title-screen intro: fades in the backgrounds, drops the top bar in and brings the main
	/// buttons up one after another. Gotosettingsdown also calls it to return from settings.
	/// </summary>
	void Starting ()
{
	iTween.FadeTo(startbg.gameObject,iTween.Hash ("alpha", 1 , "time", 0.5f ));
	iTween.FadeTo(menutop.gameObject,iTween.Hash ("alpha", 1 , "time", 0.5f ));
	iTween.FadeTo(bikebg.gameObject,iTween.Hash ("alpha", 1 , "time", 0.5f ));
	iTween.FadeTo(titlebg.gameObject,iTween.Hash ("alpha", 1 , "time", 0.5f ));
	// MoveFrom animates from y = 1.5 back to the current spot, so the top bar drops in from above.
	iTween.MoveFrom(menutop.gameObject,iTween.Hash ( "y", 1.5f , "time", 0.7f ));
	iTween.FadeTo(title.gameObject,iTween.Hash ("alpha", 0.5 , "time", 0.5,"delay", 0.5, "easeType", iTween.EaseType.easeOutQuint ));
	// The buttons rise at 1.2, 1.5, 1.7 and 1.73 s, after the 0.5 s fades and the title fade that
	// ends at 1.0 s.
	iTween.MoveTo(startrace.gameObject,iTween.Hash ("y", 0.3f, "time", 0.5f, "delay", 1.2f, "easeType", iTween.EaseType.easeOutCirc));
	iTween.MoveTo(share.gameObject,iTween.Hash ("y", 0.25f, "time", 0.5f, "delay", 1.5f, "easeType", iTween.EaseType.easeOutCirc));
	iTween.MoveTo(lhome.gameObject,iTween.Hash ("y", 0.25f, "time", 0.5f, "delay", 1.7f, "easeType", iTween.EaseType.easeOutCirc));
	iTween.MoveTo(rate.gameObject,iTween.Hash ("y", 0.15f, "time", 0.5f, "delay", 1.73f, "easeType", iTween.EaseType.easeOutCirc));
	iTween.MoveTo(bike.gameObject,iTween.Hash ("x", 0.1f , "delay", 0.5f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
	iTween.MoveTo(racing.gameObject,iTween.Hash ("x", 0.115f , "delay", 0.7f, "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
		

	// Near-instant 0.01 s fades keep the level-select and store art invisible behind the title
	// screen, including when this intro is replayed.
	iTween.FadeTo(selectlevel.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
	iTween.FadeTo(selecttrack.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
	iTween.FadeTo(selecttrackbg.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
	iTween.FadeTo(selecttracktop.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
	iTween.FadeTo(boxstore.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
	iTween.FadeTo(storetitle.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));

	IntegerAdsManager.Instance.ShowAd(GameState.MENU);
}
// Update is called once per frame
void Update ()
{	
	if (level)
	{
		// Left limit: the strip cannot stay further left than x = -0.52.
		if (levels.transform.position.x <= -0.52f) 
		{
			levels.transform.position = new Vector3 (-0.52f, levels.transform.position.y, levels.transform.position.z);
		}	
		
		if(Input.GetMouseButtonDown(0))
		{
			intpos = Input.mousePosition;
		}
		
		if(Input.GetMouseButton(0))
		{
			secondpos = Input.mousePosition;
			// Pixel distance of the drag so far; a negative value means a leftward swipe.
			float position =  (secondpos.x - intpos.x);
			if(levels.transform.position.x >= -1.6f && position < 0)
				{
					// The pixel delta is used directly as a target x, so the tiny factor sets the
					// speed. At 60 fps it is about 0.0167 × 0.008 ≈ 0.00013, so with the strip at
					// 0 and a 200-pixel left swipe it moves about 0.027 per frame toward -200. The
					// clamp above stops it at -0.52.
					levels.transform.position = Vector3.Lerp ( levels.transform.position,  new Vector3 ( position , levels.transform.position.y, levels.transform.position.z),Time.deltaTime*0.008f);
				}
			else if(levels.transform.position.x <= 0f && position >= 0)
			{
				// Rightward drags only apply while x ≤ 0, so the strip stops near its resting
				// position.
				levels.transform.position = Vector3.Lerp ( levels.transform.position,  new Vector3 ( position , levels.transform.position.y, levels.transform.position.z),Time.deltaTime*0.008f);
			}
		}	
	}
	
	// All buttons react on release and are tested independently, so overlapping rectangles can
	// trigger more than one action on a single release.
	if(Input.GetMouseButtonUp(0))
	{
		if(title.HitTest(Input.mousePosition))
		{
			print("Is exists");
		}
		if(share.GetScreenRect().Contains(Input.mousePosition))
		{
			// Shrinks the button to 1% as press feedback before the share call.
			iTween.ScaleTo(share.gameObject,iTween.Hash ("x", 0.01f, "y",0.01f, "time", 0.6f));
			IntegerAdsManager.Instance.Share();
		}
		if(rate.GetScreenRect().Contains(Input.mousePosition))
		{
			iTween.ScaleTo(rate.gameObject,iTween.Hash ("x", 0.01f, "y",0.01f, "time", 0.6f));
			IntegerAdsManager.Instance.ShowRatePopup();
			
		}
		// Each tile stores its number in BikeSelection.levelselected before the garage scene
		// loads.
		if(L1.GetScreenRect().Contains(Input.mousePosition))
		{
			BikeSelection.levelselected = 1;
			Application.LoadLevel("garage 3");
		}
		// A locked tile keeps its lock texture, so the equality fails and the tap is ignored.
		if(L2.GetScreenRect().Contains(Input.mousePosition) && L2.texture == level2)
		{
			BikeSelection.levelselected = 2;
			Application.LoadLevel("garage 3");
			Debug.Log("Level2");
		}
		if(L3.GetScreenRect().Contains(Input.mousePosition) && L3.texture == level3)
		{
			BikeSelection.levelselected = 3;
			Application.LoadLevel("garage 3");
			Debug.Log("Level3");
		}
		if(L4.GetScreenRect().Contains(Input.mousePosition) && L4.texture == level4)
		{
			BikeSelection.levelselected = 4;
			Application.LoadLevel("garage 3");
			Debug.Log("Level4");
		}
		if(L5.GetScreenRect().Contains(Input.mousePosition) && L5.texture == level5)
		{
			BikeSelection.levelselected = 5;
			Application.LoadLevel("garage 3");
			Debug.Log("Level5");
		}
		if(L6.GetScreenRect().Contains(Input.mousePosition) && L6.texture == level6)
		{
			BikeSelection.levelselected = 6;
			Application.LoadLevel("garage 3");
			Debug.Log("Level6");
		}
		if(L7.GetScreenRect().Contains(Input.mousePosition)  && L7.texture == level7)
		{
			BikeSelection.levelselected = 7;
			Application.LoadLevel("garage 3");
			Debug.Log("Level7");
		}
		if(L8.GetScreenRect().Contains(Input.mousePosition) && L8.texture == level8)
		{
			BikeSelection.levelselected = 8;
			Application.LoadLevel("garage 3");
			Debug.Log("Level8");
		}
		if(L9.GetScreenRect().Contains(Input.mousePosition) && L9.texture == level9)
		{
			BikeSelection.levelselected = 9;
			Application.LoadLevel("garage 3");
			Debug.Log("Level9");
		}
		if(L10.GetScreenRect().Contains(Input.mousePosition) && L10.texture == level10)
		{
			BikeSelection.levelselected = 10;
			Application.LoadLevel("garage 3");
			Debug.Log("Level10");
		}
		// Continue on the title screen: slides the main buttons in with staggered delays and
		// pushes the continue and pro buttons off to x = 1.
		if(tap.GetScreenRect().Contains(Input.mousePosition))
		{
			
			iTween.MoveTo(title.gameObject,iTween.Hash("x", 0f, "y", 0f , "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(tap.gameObject,iTween.Hash ( "x",  1 , "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(buyPro.gameObject,iTween.Hash ("x",1  , "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(box.gameObject,iTween.Hash ("y", -0.25f, "time", 0.3f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(startrace.gameObject,iTween.Hash ("y", 0f , "easeType", iTween.EaseType.easeOutSine));
			iTween.MoveTo(settings.gameObject,iTween.Hash( "y", 0f , "delay", 0.4f,"easeType", iTween.EaseType.easeOutSine ));
			iTween.MoveTo( storebtn.gameObject,iTween.Hash( "y", -0.04f , "delay", 0.6f,"easeType", iTween.EaseType.easeOutSine ));
			
		lightt.SetActive(true);
		 lightt.transform.position = new Vector3 ( lightt.transform.position.x+ 35, lightt.transform.position.y, lightt.transform.position.z);
		
		}
		
		//BUY PRO BUTTON CODE
		
		if(buyPro.GetScreenRect().Contains(Input.mousePosition))
		{
			// Opens another app's page through the market URL scheme.
			Application.OpenURL("market://details?id=com.calvivia.bikeracing2014pro");
	        
		}
		
		if(startrace.GetScreenRect().Contains(Input.mousePosition))
		{
			iTween.ScaleTo(startrace.gameObject,iTween.Hash ("x", 0.01f, "y",0.01f, "time", 0.3f));
			// The 0.4 s delay lets the 0.3 s shrink finish before started switches screens.
			Invoke("started",0.4f);
		}
		if(settings.GetScreenRect().Contains(Input.mousePosition))
		{
		}
		if(sback.GetScreenRect().Contains(Input.mousePosition))
		{
			iTween.ScaleTo(sback.gameObject,iTween.Hash ("x", 0.01f, "y",0.01f, "time", 0.3f));
			Invoke("sbacked",0.4f);
		}
		if(soundoff.GetScreenRect().Contains(Input.mousePosition))
		{
			// muted flips first, then exactly one of the two branches below runs for the new
			// value.
			muted =! muted;
			if(muted == false)
			{
				menuareaforsound.audio.enabled = true;
				soundoff.texture = off;
				audio.enabled = true;
				// Static sound flags read by other scripts: 0 means sound on, 1 means sound off.
				Mycamera.soundoff = 0;
				BikeSelection.soundoff = 0;
				loading.soundoff = 0;
	
			}
			if(muted == true)
			{
				menuareaforsound.audio.enabled = false;
				audio.enabled = false;
				Mycamera.soundoff = 1;
				BikeSelection.soundoff = 1;
				loading.soundoff = 1;
				soundoff.texture = soundon;
			}
		}
	   // The lhome button opens the settings panel.
	   if(lhome.GetScreenRect().Contains(Input.mousePosition))
		{			
			Gotosettingsup();
		}
		if(lmore.GetScreenRect().Contains(Input.mousePosition))
		{
		}
		// Store button: hides the main menu and level list, slides the store panel to x = 0, and
		// brings the offers and buy buttons in at 0.2 s steps.
		if(storebtn.GetScreenRect().Contains(Input.mousePosition))
		{
			Menuback();
			print("___ store");
			Gotolevelsdown();
			iTween.MoveTo(boxstore.gameObject, iTween.Hash( "x", 0, "easeType", iTween.EaseType.easeOutQuint ));
			iTween.MoveTo(noads.gameObject, iTween.Hash( "x", 0.19f ,"delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(unlockbikes.gameObject, iTween.Hash( "x", 0.395f ,"delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash( "x", 0.64f , "delay", 0.6f,"easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(nbuy.gameObject, iTween.Hash( "y", 0.31f , "delay", 0.2f,"easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(ubuy.gameObject, iTween.Hash( "y", 0.31 ,"delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(ulbuy.gameObject, iTween.Hash( "y", 0.31 , "delay", 0.6f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(homestore.gameObject, iTween.Hash( "y", 0.09f , "delay", 0.4f, "easeType", iTween.EaseType.easeOutQuint));
			iTween.MoveTo(morestore.gameObject, iTween.Hash( "y", 0.09f , "delay", 0.2f, "easeType", iTween.EaseType.easeOutQuint));
			
			gameObject.SendMessage("SoundNew");
		}
		
		if(homestore.GetScreenRect().Contains(Input.mousePosition))
		{
			iTween.ScaleTo(homestore.gameObject,iTween.Hash ("x", 0.01f, "y",0.01f, "time", 0.3f));
			// After the 0.3 s shrink, homepage loads the garage scene.
			Invoke("homepage",0.4f);
		}

		// A buy button only requests a purchase while it is active, and checkLocks deactivates the
		// buttons for owned products. The result arrives through the billing events attached in
		// Start.
		if (nbuy.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick && nbuy.gameObject.activeInHierarchy) {
			iTween.ScaleTo (nbuy.gameObject, iTween.Hash ("x", 0.01f, "y", 0.01f, "time", 0.3f));
			print ("one");
			GoogleIAB.purchaseProduct ("com.galvidor.modernmotoracer.noads", "payload that gets stored and returned"); 
			
		}
		if (ubuy.GetScreenRect().Contains (Input.mousePosition) && !onTimeclick && ubuy.gameObject.activeInHierarchy) {
			iTween.ScaleTo (ubuy.gameObject, iTween.Hash ("x", 0.01f, "y", 0.01f, "time", 0.3f));
			print ("two");
			GoogleIAB.purchaseProduct ("com.galvidor.modernmotoracer.unlockallbikes", "payload that gets stored and returned"); 
		
		}
		if (ulbuy.GetScreenRect ().Contains (Input.mousePosition) && !onTimeclick && ulbuy.gameObject.activeInHierarchy) {
			iTween.ScaleTo (ulbuy.gameObject, iTween.Hash ("x", 0.01f, "y", 0.01f, "time", 0.3f));
			print ("three");
			GoogleIAB.purchaseProduct ("com.galvidor.modernmotoracer.unlockallbikesandlevels", "payload that gets stored and returned"); 
			
		}
	}
	
}

/// <summary>
/// After 1.5 s, places selectlevel at x = -2, outside the viewport.
/// </summary>
IEnumerator CheckSelectlevelPos()
{
	yield return new WaitForSeconds(1.5f);
	selectlevel.transform.position = new Vector3 (-2f, 0.01f, 0);
}
/// <summary>
/// Waits out the 1.5 s slide in Gotosettingsdown, then parks the settings background back at x = -2
/// so that Gotosettingsup can snap it to 0 again.
/// </summary>
IEnumerator Checkposition()
{
	yield return new WaitForSeconds(1.5f);
	settingsbg.transform.position = new Vector3 (-2, 0f, 0);
}	
/// <summary>
/// Called 0.4 s after the settings back button shrinks; closes settings and turns the light back
/// on.
/// </summary>
void sbacked()
{
	Gotosettingsdown();
	lightt.SetActive(true);
}
/// <summary>
/// Called by Invoke after Start Race; level is set to true, turning on strip dragging, before
/// Gotolevels runs.
/// </summary>
void started()
{
	Menuback();
	level = true;
	Gotolevels();
}
/// <summary>
/// Clears the main menu: the bike and racing logos slide to x = -1.5 and the backgrounds fade out.
/// The buttons drop to y = -1, with settings and store 0.1 and 0.15 s later. Several screen
/// switches call it, so it also sends the transition sound.
/// </summary>
void Menuback()
{
	gameObject.SendMessage("SoundNew");
		
		iTween.MoveTo(bike.gameObject,iTween.Hash ("x", -1.5f , "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(racing.gameObject,iTween.Hash ("x", -1.5f , "time", 0.1f, "easeType", iTween.EaseType.easeOutSine));
		
		iTween.FadeTo(titlebg.gameObject,iTween.Hash ("alpha", 0 , "time", 0.01f ));
		
		iTween.FadeTo(startbg.gameObject,iTween.Hash ("alpha", 0 , "time", 0.5f ));
		
		iTween.FadeTo(menutop.gameObject,iTween.Hash ("alpha", 0 , "time", 0.1f ));
		
		iTween.FadeTo(bikebg.gameObject,iTween.Hash ("alpha", 0 , "time", 0.5f ));
		
		iTween.MoveTo(box.gameObject,iTween.Hash ("y", -1, "time", 0.3f, "easeType", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(title.gameObject,iTween.Hash("Y", 1f, "easeType", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(startrace.gameObject,iTween.Hash( "y", -1f,"easeType", iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo(share.gameObject,iTween.Hash ( "y", -1f,"easeType", iTween.EaseType.easeOutSine ));
		iTween.MoveTo(rate.gameObject,iTween.Hash ( "y", -1f,"easeType", iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo(lhome.gameObject,iTween.Hash ( "y", -1f,"easeType", iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo(settings.gameObject,iTween.Hash( "y", -1f, "delay", 0.1f,"easeType", iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo( storebtn.gameObject,iTween.Hash( "y", -1f, "delay", 0.15f,"easeType", iTween.EaseType.easeOutSine ));
}
	void Showlevelad()
	{
	}

/// <summary>
/// Shows the level list: clears the main menu and store art and moves the score to y = 0.85. The
/// select-level art fades to 0.4 alpha after 0.3 s, and the strip slides to x = 0 after 0.5 s.
/// </summary>
void Gotolevels()
{
	Menuback();
	iTween.FadeTo(boxstore.gameObject, iTween.Hash( "alpha", 0f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.FadeTo(storetitle.gameObject, iTween.Hash( "alpha", 0f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(score.gameObject, iTween.Hash( "y", 0.85f ,"easeType", iTween.EaseType.easeOutSine));
	iTween.FadeTo(selectlevel.gameObject, iTween.Hash( "alpha", 0.4f , "delay",0.3f, "easeType", iTween.EaseType.easeOutSine));
	iTween.FadeTo(selecttrack.gameObject, iTween.Hash( "alpha", 0.4f , "delay", 0.3f,"easeType", iTween.EaseType.easeOutSine));
	iTween.FadeTo(selecttrackbg.gameObject, iTween.Hash( "alpha", 0.4f , "delay", 0.3f,"easeType", iTween.EaseType.easeOutSine));
	iTween.FadeTo(selecttracktop.gameObject, iTween.Hash( "alpha", 0.4f , "delay", 0.3f, "easeType", iTween.EaseType.easeOutSine));
	iTween.MoveTo(levels, iTween.Hash( "x", 0 , "delay", 0.5f ,"easeType", iTween.EaseType.easeOutSine ));
	iTween.MoveTo(title.gameObject, iTween.Hash( "x", 1  , "delay", 0.5f ,"easeType", iTween.EaseType.easeOutSine ));
	level = true;
	lightt.SetActive(false);
	StartCoroutine("SideCheck");
	gameObject.SendMessage("SoundNew");
	MgBtn.SetActive (true);
	// Two tweens: the 0.1 s one snaps the button to y = -7 below view, and the delayed one then
	// raises it to its resting spot.
	iTween.MoveTo(MgBtn,iTween.Hash ("x", 1.35f, "y",-7f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeOutQuint ));
	iTween.MoveTo(MgBtn,iTween.Hash ("x", 1.35f, "y",-2.803313f, "delay", 0.7f, "easeType", iTween.EaseType.easeOutQuint));
		
	// The ad here uses the GAME_PLAY state, while Start and Starting use MENU.
	IntegerAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
	Invoke ("Showlevelad",1);
}

/// <summary>
/// Hides the level list: the score moves up to y = 1.5, the strip to x = 1 and the bottom buttons
/// down to -1.5. Setting level to false stops dragging in Update.
/// </summary>
void Gotolevelsdown()
{
	iTween.FadeTo(selectlevel.gameObject, iTween.Hash( "alpha", 0f ,"delay",0.001f));
	iTween.MoveTo(score.gameObject, iTween.Hash( "y", 1.5f ,"easeType", iTween.EaseType.easeOutSine));
	iTween.MoveTo(levels, iTween.Hash( "x", 1 , "delay", 0.05f,"easeType", iTween.EaseType.easeOutSine ));
	iTween.MoveTo(lmore.gameObject, iTween.Hash( "y", -1.5f , "delay", 0.08f,"easeType", iTween.EaseType.easeOutSine));
	iTween.MoveTo(lhome.gameObject, iTween.Hash( "y", -1.5f , "delay", 0.05f,"easeType", iTween.EaseType.easeOutSine));
	level = false;
	lightt.SetActive(true);
}
	/// <summary>
	/// Opens settings: clears the main menu, snaps the panel background to x = 0 and fades it to
	/// 0.2 alpha. The content and the sound and back buttons follow with delays between 0.7 and 1.3
	/// s.
	/// </summary>
	void Gotosettingsup()
	{
		Menuback();
		iTween.MoveTo(settingsbg.gameObject, iTween.Hash( "x", 0f , "time", 0.003f, "easeType", iTween.EaseType.easeOutSine ));
	    iTween.FadeTo(settingsbg.gameObject, iTween.Hash( "alpha", 0.2f , "time", 0.5, "delay", 0.5f, "easeType", iTween.EaseType.easeOutSine ));
	    // The content fades to 0.55 starting one second in, after the panel background has begun
	    // its delayed 0.5 s fade.
	    iTween.FadeTo(content.gameObject, iTween.Hash( "amount",0.55f, "delay", 1f  ,"time", 1d));
		iTween.MoveTo(soundoff.gameObject, iTween.Hash( "y", 0.22f , "delay", 0.7f,"easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(sback.gameObject, iTween.Hash( "y", 0.75f , "delay", 1.3f,"easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(box.gameObject,iTween.Hash ("y", -1f, "time", 0.3f, "easeType", iTween.EaseType.easeOutQuint));
		lightt.SetActive(false);
		// Same snap-then-rise pattern as in Gotolevels, this time at x = 9.4.
		iTween.MoveTo(MgBtn,iTween.Hash ("x", 9.4f, "y",-7f, "time", 0.1f, "delay", 0f, "easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(MgBtn,iTween.Hash ("x", 9.4f, "y",0.02f, "delay", 0.7f, "easeType", iTween.EaseType.easeOutQuint));
		
		gameObject.SendMessage("SoundNew");
	}
	/// <summary>
	/// Closes settings: slides the panel right over 1.5 s while fading it, and drops the settings
	/// buttons off screen. It then replays the title intro through Starting, and Checkposition
	/// resets the panel once the slide ends.
	/// </summary>
	void Gotosettingsdown()
	{
		gameObject.SendMessage("SoundNew");
		StartCoroutine("Checkposition");
		iTween.MoveTo(settingsbg.gameObject, iTween.Hash( "x", 1f , "time", 1.5, "easeType", iTween.EaseType.easeOutSine ));
		iTween.FadeTo(settingsbg.gameObject, iTween.Hash( "alpha", 0f , "time", 0.5 , "easeType", iTween.EaseType.easeOutSine));
		iTween.FadeTo(content.gameObject, iTween.Hash( "amount",0, "time", 0f));
		iTween.MoveTo(soundoff.gameObject, iTween.Hash( "y", -1f , "easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(settingmore.gameObject, iTween.Hash( "y", -1f ,"easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(fb.gameObject, iTween.Hash( "y", -1f ,"easeType", iTween.EaseType.easeOutQuint ));
		iTween.MoveTo(sback.gameObject, iTween.Hash( "y", 1f ,"easeType", iTween.EaseType.easeOutQuint ));
		Starting();
	}
void homepage()
{
	Application.LoadLevel("garage 3");
}
/// <summary>
/// Slides the store panel's offers and buy buttons away, then opens the level list through
/// Gotolevels; Start's numbers == 4 branch uses it.
/// </summary>
void Gotostoredown ()
{
		gameObject.SendMessage("SoundNew");
		iTween.FadeTo(boxstore.gameObject, iTween.Hash( "alpha", 0f , "easeType", iTween.EaseType.easeOutQuint));
		iTween.FadeTo(storetitle.gameObject, iTween.Hash( "alpha", 0f , "easeType", iTween.EaseType.easeOutQuint));
	
	iTween.MoveTo(noads.gameObject, iTween.Hash( "x", 1f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(unlockbikes.gameObject, iTween.Hash( "x", 1f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(unlockbikesandlevels.gameObject, iTween.Hash( "x", 1f , "easeType", iTween.EaseType.easeOutQuint));
	
	iTween.MoveTo(nbuy.gameObject, iTween.Hash( "y", -1f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(ubuy.gameObject, iTween.Hash( "y", -1f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(ulbuy.gameObject, iTween.Hash( "y", -1f , "easeType", iTween.EaseType.easeOutQuint));
	iTween.MoveTo(homestore.gameObject, iTween.Hash( "y", 1 , "easeType", iTween.EaseType.easeOutQuint));
	Gotolevels();
		lightt.SetActive(true);
		gameObject.SendMessage("SoundNew");
}
	/// <summary>
	/// Unlocks tiles from levelstoopen down to 2 by recursion: each matching branch sets its tile
	/// texture, lowers levelstoopen by one and calls itself. For 4 it sets L4, then L3, then L2,
	/// and levelstoopen ends at 2. Values below 2 or above 10 change nothing, and because
	/// levelstoopen is static, the lowered value persists.
	/// </summary>
	void CheckLevels()
	{
		if(levelstoopen == 2)
		{
			L2.texture = level2;
		}
		if(levelstoopen == 3) 
		{
			L3.texture = level3;
			levelstoopen = 2;
			CheckLevels();
		}
		if(levelstoopen == 4)
		{
			L4.texture = level4;
			levelstoopen = 3;
			CheckLevels();
		}
		if(levelstoopen == 5)
		{
			L5.texture = level5;
			levelstoopen = 4;
			CheckLevels();
		}
		if(levelstoopen == 6)
		{
			L6.texture = level6;
			levelstoopen = 5;
			CheckLevels();
		}
		if(levelstoopen == 7)
		{
			L7.texture = level7;
			levelstoopen = 6;
			CheckLevels();
		}
		if(levelstoopen == 8)
		{
			L8.texture = level8;
			levelstoopen = 7;
			CheckLevels();
		}
		if(levelstoopen == 9)
		{
			L9.texture = level9;
			levelstoopen = 8;
			CheckLevels();
		}
		if(levelstoopen == 10)
		{
			L10.texture = level10;
			levelstoopen = 9;
			CheckLevels();
		}
	}
	
	/// <summary>
	/// Turns on the side elements one second after the level list starts opening, so they appear
	/// once the strip has mostly arrived.
	/// </summary>
	private IEnumerator SideCheck()
	{
		yield return new WaitForSeconds(1f);
		side.gameObject.active = true;
		side1.gameObject.active = true;
	}
	
}
