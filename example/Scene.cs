/*
 * Builds the whole game world in code: Build resets the engine, then creates the effect and enemy
 * objects while Engine.makingPrefabs is true, and after that the camera, the managers, the sounds
 * and each menu. The small helpers create objects, sprites, colliders and effects, and return them
 * so Build can store them in the scripts' fields. Order matters: an object must exist before a
 * field can point at it, so prefabs come first and the Player needs its effects built before it.
 * Sprites are cached by name, so objects that use the same art share one Sprite.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine's part: builds the scene and its prefabs as the editor would, with placeholder art
/// (blank sprites, clips and materials with telling names), and wires each script's fields.
/// No game rule lives here; the sizes and positions are scene data.
/// </summary>
public static class Scene
{
	/// <summary>
	/// One Sprite per art name, shared by every object that uses it; Build clears it so a rebuild
	/// starts with new sprites.
	/// </summary>
	static Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

	static Sprite Art(string name)
	{
		Sprite s;
		// Looks up the name or creates and stores a new Sprite in one step, so Pic("Ring") and a
		// later Art("Ring") return the same object.
		if (!sprites.TryGetValue(name, out s)) sprites[name] = s = new Sprite { name = name };
		return s;
	}

	static Sprite[] Arts(string prefix, int count)
	{
		var list = new Sprite[count];
		// Names have no padding: Arts("play_", 26) gives play_0 to play_25, and a count of 0 gives
		// an empty array.
		for (int i = 0; i < count; i++) list[i] = Art(prefix + i);
		return list;
	}

	/// <summary>
	/// Unlike Art, not cached: two calls with the same name give two separate clips.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = null, float scale = 1f)
	{
		var go = new GameObject(name);
		// A tag is set only when given, so untagged objects keep whatever tag a new GameObject
		// has.
		if (tag != null) go.tag = tag;
		// The parent is set before position and scale, so both are local to the parent; the scale
		// is always the same on all three axes.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.transform.localScale = new Vector3(scale, scale, scale);
		return go;
	}

	static SpriteRenderer Sprite(GameObject go, string art)
	{
		var r = go.AddComponent<SpriteRenderer>();
		r.sprite = Art(art);
		return r;
	}

	static GameObject Pic(string name, GameObject parent, float x = 0f, float y = 0f, string tag = null)
	{
		var go = Obj(name, parent, x, y, tag);
		// The sprite shares the object's name, which is how the show command prints "Ring sprite
		// Ring".
		Sprite(go, name);
		return go;
	}

	static TextMesh Text(string name, GameObject parent, float x, float y, string text = "")
	{
		var t = Obj(name, parent, x, y).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	/// <summary>A menu item with its highlight as child 0; a button also gets the tag Button and
	/// a collider for the mouse.</summary>
	static GameObject Item(string name, GameObject parent, float x, float y, bool button = true, bool special = false)
	{
		// Only buttons are tagged Button. The highlight is created next, so on a new item it is
		// always child 0.
		var go = Pic(name, parent, x, y, button ? "Button" : null);
		var highlight = Pic(name + "Highlight", go);
		// The special flag picks SelectedFlashingSpecial, which only the two pause menu items use.
		if (special) highlight.AddComponent<SelectedFlashingSpecial>(); else highlight.AddComponent<SelectedFlashing>();
		// Every highlight starts hidden.
		highlight.SetActive(false);
		// Non-buttons (Language, SFX, Music) get no collider, so the mouse can only reach their
		// arrow items.
		if (button) go.AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 0.6f);
		return go;
	}

	static ParticleSystem Particles(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<ParticleSystem>();
	}

	static T Trigger<T>(GameObject go) where T : Collider, new()
	{
		var c = go.AddComponent<T>();
		// Every collider made here is a trigger, so shapes report overlaps and never push each
		// other.
		c.isTrigger = true;
		return c;
	}

	static GameObject Effect(string name, float lifetime)
	{
		var go = Pic(name, null);
		go.AddComponent<ParticleSystem>();
		// timer2 is the lifetime in seconds, for example 3 for ExitParticle and 1 for most others.
		go.AddComponent<DestroyAfterTime>().timer2 = lifetime;
		return go;
	}

	static GameObject Grow(string name, float scale, float highScale, float speed)
	{
		// The start scale comes from Obj, then ExplosionCustomizer gets highScale and speed.
		// PlayerExplosion starts at 0.5 with highScale 1.5 and speed 0.05; BlackHoleExpandFX
		// starts at 0.2 with highScale 1 and speed 0.02.
		var go = Obj(name, null, 0f, 0f, null, scale);
		Sprite(go, name);
		var grow = go.AddComponent<ExplosionCustomizer>();
		grow.highScale = highScale;
		grow.speed = speed;
		return go;
	}

	static GameObject Burst(string name, string text)
	{
		var go = Obj(name);
		var explode = go.AddComponent<ScoreExplode>();
		// The TextMesh sits on the same object and is passed to ScoreExplode as actualText, with
		// the text to show, such as "+2", in scoreText.
		explode.actualText = go.AddComponent<TextMesh>();
		explode.scoreText = text;
		return go;
	}

	static GameObject Fading(string name, float howLong)
	{
		var go = Pic(name, null);
		// howLong is passed to FadeAfterTime unchanged: 0.5 for the text and points effects, 1 for
		// the splash.
		go.AddComponent<FadeAfterTime>().howLong = howLong;
		return go;
	}

	/// <summary>The player: root (PlayerMain) > spinner at the centre > the craft in orbit.</summary>
	static GameObject Player(GameObject suckedIn, GameObject explode, GameObject[] closeCalls)
	{
		var root = Obj("Player", null, 0f, 0f, "PlayerMain");
		var spinner = Obj("PlayerSpinner", root, 0f, 0f, "PlayerSpinner");
		// The craft sits 4 units from the spinner's centre and has scale 0.03, so anything below
		// it is scaled down too.
		var craft = Obj("PlayerActual", spinner, 0f, 4f, "PlayerActual", 0.03f);
		Sprite(craft, "craft");
		// At scale 0.03 this 10-unit box is about 0.3 world units across.
		Trigger<BoxCollider>(craft).size = new Vector3(10f, 10f, 10f);
		Pic("CraftSprite", craft).AddComponent<AlwaysPointUp>();
		Pic("Glow", craft).AddComponent<FixRotation>();
		var trail = Obj("Trail", craft);
		var specials = craft.AddComponent<SpecialParticles>();
		specials.normalTrail = trail.AddComponent<TrailRenderer>();
		specials.normalParticle = Particles("NormalParticle", craft);
		// Sized 16 so the index matches the planet number; entries 0 and 1 stay null and only
		// PlanetEffect02 to PlanetEffect15 exist.
		var planets = new GameObject[16];
		for (int i = 2; i <= 15; i++)
		{
			planets[i] = Obj("PlanetEffect" + i.ToString("00"), craft);
			planets[i].AddComponent<ParticleSystem>();
		}
		specials.planet02 = planets[2]; specials.planet03 = planets[3]; specials.planet04 = planets[4];
		specials.planet05 = planets[5]; specials.planet06 = planets[6]; specials.planet07 = planets[7];
		specials.planet08 = planets[8]; specials.planet09 = planets[9]; specials.planet10 = planets[10];
		specials.planet11 = planets[11]; specials.planet12 = planets[12]; specials.planet13 = planets[13];
		specials.planet14 = planets[14]; specials.planet15 = planets[15];
		var actual = craft.AddComponent<PlayerActualScript>();
		actual.playerExplode = explode;
		// closeCalls[0] to [2] are the +1, +2 and +3 bursts in that order.
		actual.closeCall1Particle = closeCalls[0];
		actual.closeCall2Particle = closeCalls[1];
		actual.closeCall3Particle = closeCalls[2];
		var touch = Particles("TouchParticle", root).gameObject;
		// The touch particle is built as a child of the player root and starts inactive.
		touch.SetActive(false);
		// TouchSound has no parent. It plays its tap clip on awake and carries a one-second
		// DestroyAfterTime, and PlayerScript gets the object as touchSound.
		var touchSound = Obj("TouchSound");
		var tap = touchSound.AddComponent<AudioSource>();
		tap.clip = Clip("tap");
		tap.playOnAwake = true;
		touchSound.AddComponent<DestroyAfterTime>().timer2 = 1f;
		var script = root.AddComponent<PlayerScript>();
		script.playerActual = craft;
		script.playerSpinner = spinner;
		script.suckedIntoBlackholeParticle = suckedIn;
		script.playerParticleTrail = trail;
		script.touchParticle = touch;
		script.touchSound = touchSound;
		return root;
	}

	/// <summary>An enemy: its trigger, and the close-call areas it carries (3 innermost).</summary>
	static GameObject Enemy(string name, string tag)
	{
		var go = Obj(name, null, 0f, 0f, tag);
		Sprite(go, name);
		// The body trigger has radius 0.2 and the close-call areas 0.8, 0.6 and 0.4, all centred
		// on the enemy. At scale 1, a point 0.5 from the centre lies inside CloseCall and
		// CloseCall2 but not CloseCall3 or the body.
		Trigger<SphereCollider>(go).radius = 0.2f;
		Trigger<SphereCollider>(Obj("CloseCallArea", go, 0f, 0f, "CloseCall")).radius = 0.8f;
		Trigger<SphereCollider>(Obj("CloseCallArea2", go, 0f, 0f, "CloseCall2")).radius = 0.6f;
		Trigger<SphereCollider>(Obj("CloseCallArea3", go, 0f, 0f, "CloseCall3")).radius = 0.4f;
		return go;
	}

	static Enemy01 Homing(string name, string tag, float speed, GameObject explode, GameObject suckedIn)
	{
		var go = Enemy(name, tag);
		var e = go.AddComponent<Enemy01>();
		// The script's enemyActual is its own object here, not a child.
		e.enemyActual = go;
		e.enemySpeed = speed;
		e.enemyExplodeParticle = explode;
		e.suckedIntoBlackholeParticle = suckedIn;
		return e;
	}

	public static void Build()
	{
		// Resets the engine and the sprite cache first, so Build can run again on a clean state.
		Engine.Reset();
		sprites.Clear();

		// ---------- Prefabs ----------
		Engine.makingPrefabs = true;
		var suckedIn = Effect("SuckedIn", 1f);
		var enemyExplode = Effect("EnemyExplosion", 1f);
		var playerExplode = Grow("PlayerExplosion", 0.5f, 1.5f, 0.05f);
		// Built before Player, which takes them, along with suckedIn and playerExplode, as
		// arguments.
		var closeCalls = new[] { Burst("CloseCall1Burst", "+1"), Burst("CloseCall2Burst", "+2"), Burst("CloseCall3Burst", "+3") };
		var player = Player(suckedIn, playerExplode, closeCalls);
		var buyYes = Effect("BuyYesParticle", 1f);
		// Only the buy and exit particles get ParticleIgnoreTime; the pause particle does not.
		buyYes.AddComponent<ParticleIgnoreTime>();
		var buyNo = Effect("BuyNoParticle", 1f);
		buyNo.AddComponent<ParticleIgnoreTime>();
		var pauseParticle = Effect("PauseParticle", 1f);
		var exitParticle = Effect("ExitParticle", 3f);
		exitParticle.AddComponent<ParticleIgnoreTime>();
		var textParticle01 = Fading("TextParticle01", 0.5f);
		var textParticle02 = Fading("TextParticle02", 0.5f);
		var pointsBurst = Fading("PointsBurst", 0.5f);
		var blackholeExpand = Grow("BlackHoleExpandFX", 0.2f, 1f, 0.02f);
		var blackholeBlast = Grow("BlackHoleBlast", 0.2f, 1.5f, 0.05f);
		var switchDirection = Effect("SwitchDirectionParticle", 1f);
		var erupt = Effect("Enemy02Erupt", 1f);
		var menuParticle = Effect("MainToGameplayParticle", 2f);
		var spinnerFx = Obj("MainToGameplaySpinner");
		spinnerFx.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "globe" };
		// The spinner effect gets a reference to the player root.
		spinnerFx.AddComponent<MainToGameplaySpinScript>().player = player;

		// Enemy01 and Enemy01Fast share the Enemy01 tag and differ only in speed, 0.02 against
		// 0.03. Enemy05a is tagged Enemy05 like its carrier.
		var enemy01 = Homing("Enemy01", "Enemy01", 0.02f, enemyExplode, suckedIn);
		var enemy01Fast = Homing("Enemy01Fast", "Enemy01", 0.03f, enemyExplode, suckedIn);
		var enemy05a = Homing("Enemy05a", "Enemy05", 0.02f, enemyExplode, suckedIn);

		// The black hole object is made before Enemy02 so it can be placed in enemy02BlackHole.
		var hole = Obj("Enemy02BlackHole", null, 0f, 0f, "Enemy02Blackhole");
		Sprite(hole, "Enemy02BlackHole");
		Trigger<SphereCollider>(hole).radius = 0.5f;
		var holeScript = hole.AddComponent<Enemy02BlackHole>();
		holeScript.enemyExplodeParticle = enemyExplode;
		holeScript.particle01 = Particles("HoleParticle01", hole);
		holeScript.particle02 = Particles("HoleParticle02", hole);

		var go02 = Enemy("Enemy02", "Enemy02");
		var enemy02 = go02.AddComponent<Enemy02>();
		enemy02.enemyActual = go02;
		enemy02.enemyExplodeParticle = enemyExplode;
		enemy02.enemy02Erupt = erupt;
		enemy02.enemy02BlackHole = hole;
		enemy02.suckedIntoBlackholeParticle = suckedIn;

		var go03 = Enemy("Enemy03", "Enemy03");
		var enemy03 = go03.AddComponent<Enemy03>();
		enemy03.enemyActual = go03;
		enemy03.enemyExplodeParticle = enemyExplode;
		enemy03.switchDirectionParticle = switchDirection;
		enemy03.suckedIntoBlackholeParticle = suckedIn;

		var go04 = Enemy("Enemy04", "Enemy04");
		var enemy04 = go04.AddComponent<Enemy04>();
		enemy04.enemyActual = go04;
		enemy04.enemyExplodeParticle = enemyExplode;
		enemy04.blackholeBlast = blackholeBlast;
		enemy04.suckedIntoBlackholeParticle = suckedIn;

		// Enemy05 uses Obj, not Enemy, so it has no sprite and no triggers of its own; it only
		// points at Enemy05a.
		var go05 = Obj("Enemy05", null, 0f, 0f, "Enemy05");
		go05.AddComponent<Enemy05>().enemy5a = enemy05a.gameObject;

		var go06 = Enemy("Enemy06", "Enemy06");
		var enemy06 = go06.AddComponent<Enemy06>();
		enemy06.enemyActual = go06;
		enemy06.enemyExplodeParticle = enemyExplode;
		enemy06.suckedIntoBlackholeParticle = suckedIn;
		var glow = Pic("EntryGlow", go06);
		// The entry glow carries a small 0.3 box trigger of its own beside the enemy's spheres.
		Trigger<BoxCollider>(glow).size = new Vector3(0.3f, 0.3f, 0.3f);
		glow.AddComponent<FadeOnceInScreen>().howLongBeforeFadeStarts = 0.5f;
		Engine.makingPrefabs = false;

		// ---------- Camera ----------
		var camShaker = Obj("CamShaker", null, 0f, 0f, "CamShaker");
		camShaker.AddComponent<CameraShakeNew>();
		var mainCamera = Obj("Main Camera", camShaker, 0f, 0f, "MainCamera");
		// Set after Obj so the camera is pulled 35 units back along z; orthographicSize 5 is half
		// the view height when the camera is orthographic.
		mainCamera.transform.localPosition = new Vector3(0f, 0f, -35f);
		mainCamera.AddComponent<Camera>().orthographicSize = 5f;

		// ---------- Managers (GUIManager first: its Start loads the saved data) ----------
		var managers = Obj("Managers");
		var gui = managers.AddComponent<GUIManager>();
		var audio = managers.AddComponent<AudioManager>();
		var steam = managers.AddComponent<SteamManager>();
		// The stats component is added to the same Managers object and then linked to
		// SteamManager.
		steam.statsAndAchievements = managers.AddComponent<SteamStatsAndAchievements>();
		var gameplay = managers.AddComponent<Gameplay>();
		var select = managers.AddComponent<SelectMenu>();
		var resolution = managers.AddComponent<ResolutionMenu>();
		var input = managers.AddComponent<InputManager>();
		input.guiManager = gui;
		// Touch input is turned off, so input comes from keys and the mouse.
		input.useTouch = false;
		managers.AddComponent<ControllerVibrate>();
		var menuSpawner = managers.AddComponent<MenuSpawner>();
		var bounds = managers.AddComponent<ScreenBoundsDefine>();
		var specialsEnable = managers.AddComponent<SpecialsEnable>();
		var musicImages = managers.AddComponent<MusicVolumeImages>();
		var sfxImages = managers.AddComponent<SFXVolumeImages>();
		var wallColors = managers.AddComponent<WallColors>();
		var fitting = managers.AddComponent<ResolutionManager>();
		var debug = managers.AddComponent<DebugFunctions>();
		var controllerMenu = managers.AddComponent<ControllerMenu>();
		managers.AddComponent<CustomControls>();

		// ---------- Sound: 23 sources on objects of their own ----------
		var audioRoot = Obj("Audio");
		// Each source gets a child object of Audio named after its field.
		System.Func<string, AudioSource> source = n => Obj(n, audioRoot).AddComponent<AudioSource>();
		audio.musicPlayer = source("MusicPlayer");
		audio.musicPlayer.clip = Clip("menuMusic");
		audio.buttonPlayer = source("ButtonPlayer");
		audio.buttonPlayer2 = source("ButtonPlayer2");
		audio.buttonPlayer3 = source("ButtonPlayer3");
		audio.FailPlayer = source("FailPlayer");
		audio.GameMusicPlayer = source("GameMusicPlayer");
		audio.BingPlayer1 = source("BingPlayer1");
		audio.BingPlayer2 = source("BingPlayer2");
		audio.BingPlayer3 = source("BingPlayer3");
		audio.BongPlayer1 = source("BongPlayer1");
		audio.BongPlayer2 = source("BongPlayer2");
		audio.BongPlayer3 = source("BongPlayer3");
		audio.ShrinkPopPlayer = source("ShrinkPopPlayer");
		audio.ExpandContractPlayer = source("ExpandContractPlayer");
		audio.EnemyExplodePlayer01 = source("EnemyExplodePlayer01");
		audio.EnemyExplodePlayer02 = source("EnemyExplodePlayer02");
		audio.EnemyExplodePlayer03 = source("EnemyExplodePlayer03");
		audio.WhooshPlayer = source("WhooshPlayer");
		audio.SuckedInPlayer01 = source("SuckedInPlayer01");
		audio.SuckedInPlayer02 = source("SuckedInPlayer02");
		audio.SuckedInPlayer03 = source("SuckedInPlayer03");
		audio.ReversePlayer = source("ReversePlayer");
		audio.BuyPlayer = source("BuyPlayer");
		audio.menuClickClip = Clip("menuClick");
		audio.fail = Clip("fail");
		audio.music1 = Clip("music1");
		// The game music player and music1 are the same clip, while the menu player has menuMusic.
		audio.GameMusicPlayer.clip = audio.music1;
		audio.bing = Clip("bing");
		audio.bong = Clip("bong");
		audio.shrinkPop = Clip("shrinkPop");
		audio.expand = Clip("expand");
		audio.contract = Clip("contract");
		audio.enemyExplode = new[] { Clip("enemyExplode1"), Clip("enemyExplode2"), Clip("enemyExplode3") };
		audio.whoosh = Clip("whoosh");
		audio.suckedIn = Clip("suckedIn");
		audio.reverse = Clip("reverse");
		audio.buyYes = Clip("buyYes");
		audio.buyNo = Clip("buyNo");
		audio.closeCall = Clip("closeCall");
		audio.pointSound = Clip("point");
		gui.GameMusicPlayer = audio.GameMusicPlayer;
		// The GUI gets the AudioSource, while Gameplay gets its GameObject.
		gameplay.GameMusicPlayer = audio.GameMusicPlayer.gameObject;

		// ---------- Background, walls and rings ----------
		var background = Pic("Background", null);
		var wallLeft = Pic("WallLeft", null, -8f, 0f);
		var wallRight = Pic("WallRight", null, 8f, 0f);
		foreach (var wall in new[] { wallLeft, wallRight })
			wall.AddComponent<SetRenderingLayer>().sortingLayer = "Background";
		// Seven colours in order: red, orange, yellow, green, cyan, blue, magenta.
		wallColors.colors = new[] { new Color(1f, 0f, 0f), new Color(1f, 0.5f, 0f), new Color(1f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 1f, 1f), new Color(0f, 0f, 1f), new Color(1f, 0f, 1f) };
		wallColors.walls = new[] { wallLeft.transform, wallRight.transform };
		fitting.toScale = new[] { background.transform };
		fitting.toReposition = new[] { wallLeft.transform, wallRight.transform };
		fitting.toCenter = new Transform[0];
		// Every aspect ratio keeps scale 1 except 16x9, which gets 1.1; toCenter is empty, so
		// nothing is centred.
		fitting.scale4x5 = fitting.scale3x4 = fitting.scale2x3 = fitting.scale10x16 = fitting.scale9x16 = 1f;
		fitting.scale3x5 = fitting.scaleNOOKTablet = fitting.scaleNOOKTablet2 = 1f;
		fitting.scale16x9 = 1.1f;
		var rings = Pic("MenuRings", null);
		// The rings spin at speed 0.5, and the ring inside them pulses between 0.9 and 1.1 scale.
		rings.AddComponent<SimpleRotate>().speed = 0.5f;
		var ring = Pic("Ring", rings);
		var pulse = ring.AddComponent<ExpandContract>();
		pulse.lowScale = 0.9f;
		pulse.highScale = 1.1f;
		menuSpawner.rings = rings;

		// ---------- Black hole, zones (1 innermost) and rings ----------
		var blackHole = Obj("BlackHole", null, 0f, 0f, "BlackHole", 0.09f);
		Sprite(blackHole, "BlackHole");
		Trigger<SphereCollider>(blackHole).radius = 5f;
		gameplay.blackHole = blackHole;
		gameplay.blackHoleInnerParticle = Particles("InnerParticle", blackHole);
		gameplay.deathParticle01 = Particles("DeathParticle01", blackHole);
		gameplay.deathParticle02 = Particles("DeathParticle02", blackHole);
		gameplay.blackholeExpand = blackholeExpand;
		// The zones have no parent and keep scale 1, so these radii are world sizes: zone 1 gets
		// 1.2 and zone 4 gets 3.4.
		float[] radii = { 1.2f, 1.9f, 2.6f, 3.4f };
		for (int i = 1; i <= 4; i++)
		{
			Trigger<SphereCollider>(Obj("BlackHoleZone" + i, null, 0f, 0f, "BlackHoleZone" + i)).radius = radii[i - 1];
			// Tags are built from the index: zone 2 gives tag BlackHoleZone2 and sprite
			// Zone02Sprite.
			Pic("Zone0" + i + "Sprite", null, 0f, 0f, "Zone0" + i + "Sprite");
		}
		foreach (var ringTag in new[] { "BlackHoleZone1a", "BlackHoleZone2a", "BlackHoleZone2b", "BlackHoleZone3a", "BlackHoleZone3b", "BlackHoleZone4a", "BlackHoleZone4b" })
			Pic(ringTag, null, 0f, 0f, ringTag);
		var spawnLocation = Obj("SpawnLocation");
		gameplay.spawnLocation = spawnLocation;
		Obj("Enemy06Focus", null, 0f, 0f, "Enemy06Focus").AddComponent<SimpleRotateBasedOnGameplay>().speed = 1f;
		// LookAtThis stands at (6, -4), which matches the Pointer at (6, 4) of the main menu in x.
		Obj("LookAtThis", null, 6f, -4f, "LookAtThis");

		// ---------- Screen bounds ----------
		System.Func<string, float, float, GameObject> bound = (n, w, h) =>
		{
			var b = Obj(n, null, 0f, 0f, "ScreenBounds");
			// Thin boxes 0.2 deep and 40 long, with a depth of 100; all four start at the origin,
			// and nothing here moves them.
			Trigger<BoxCollider>(b).size = new Vector3(w, h, 100f);
			return b;
		};
		bounds.screenLeft = bound("ScreenLeft", 0.2f, 40f);
		bounds.screenRight = bound("ScreenRight", 0.2f, 40f);
		bounds.screenTop = bound("ScreenTop", 40f, 0.2f);
		bounds.screenBottom = bound("ScreenBottom", 40f, 0.2f);
		bounds.emptyObject = Obj("BoundsPoint").transform;

		// ---------- Splash and first-launch overlay ----------
		var splash = Pic("Splash", null);
		splash.AddComponent<FadeAfterTime>().howLong = 1f;
		gui.splash = splash;
		var overlay = Pic("FirstLaunchOverlay", null).AddComponent<FadeInOutXL>();
		// colorLow is the only FadeInOutXL setting made here.
		overlay.colorLow = 0.005f;

		// ---------- Main menu ----------
		var mainMenu = Obj("MainMenu");
		gui.mainMenu = mainMenu;
		// The main menu buttons are spaced 0.8 apart below the centre: -2.2, -3 and -3.8.
		gui.mainMenuPlay = Item("MainPlayButton", mainMenu, 0f, -2.2f);
		gui.mainMenuOptions = Item("Options", mainMenu, 0f, -3f);
		gui.mainMenuQuit = Item("Exit", mainMenu, 0f, -3.8f);
		var selectArrows = Obj("SelectArrows", mainMenu);
		gui.selectArrows = selectArrows;
		Item("Menu_ArrowLeft", selectArrows, -3f, 0.5f);
		Item("Menu_ArrowRight", selectArrows, 3f, 0.5f);
		var globe = Obj("Planet", mainMenu, 0f, 0.5f);
		globe.AddComponent<MeshRenderer>();
		var skins = new Material[16];
		// Sixteen materials, planetSkin00 to planetSkin15, all handed to SetPlanetSkin.
		for (int i = 0; i < 16; i++) skins[i] = new Material { name = "planetSkin" + i.ToString("00") };
		globe.AddComponent<SetPlanetSkin>().planetSkin = skins;
		globe.AddComponent<RotateXYZ>().ySpeed = 0.5f;
		var specials = new GameObject[16];
		// Only planets 7, 8, 10, 11, 13 and 14 have a special object, so every other entry of this
		// array stays null.
		foreach (int i in new[] { 7, 8, 10, 11, 13, 14 }) specials[i] = Pic("PlanetSpecial" + i.ToString("00"), globe);
		// Index 11 must be filled by the line above, or this line throws.
		specials[11].AddComponent<BorgishBeam>();
		specialsEnable.planet07 = specials[7]; specialsEnable.planet08 = specials[8]; specialsEnable.planet10 = specials[10];
		specialsEnable.planet11 = specials[11]; specialsEnable.planet13 = specials[13]; specialsEnable.planet14 = specials[14];
		select.points = Obj("Points", mainMenu, 0f, 2.6f);
		select.pointsNeeded = Text("PointsNeeded", select.points, 0f, 0f);
		select.title = Pic("Title", mainMenu, 0f, 3.5f);
		select.title.AddComponent<FadeInOut>();
		select.shadow = Pic("Shadow", mainMenu, 0.2f, 0.3f);
		select.yourPoints = Text("YourPoints", mainMenu, 0f, 4.4f);
		// The play button's own renderer, whose sprite the play and unlock texture sets are meant
		// for.
		select.mainPlayButton = gui.mainMenuPlay.GetComponent<SpriteRenderer>();
		select.mainPlayButtonTextures = Arts("play_", 26);
		select.mainUnlockOffButtonTextures = Arts("unlockOff_", 26);
		select.mainUnlockOnButtonTextures = Arts("unlockOn_", 26);
		// Three colours in order: white, green and red.
		select.textColors = new[] { Color.white, new Color(0f, 1f, 0f), new Color(1f, 0f, 0f) };
		select.buyYesParticle = buyYes;
		select.buyNoParticle = buyNo;
		var logo = Pic("Logo", mainMenu, -6f, 4f);
		var fadeIn = logo.AddComponent<FadeInAfterTime>();
		fadeIn.howLong = 0.5f;
		fadeIn.max = 1f;
		Pic("Pointer", mainMenu, 6f, 4f).AddComponent<LookAtTarget>();

		// ---------- Options menu (10 units above the main menu) ----------
		var options = Obj("OptionsMenu", null, 0f, 10f);
		gui.optionsMenu = options;
		gui.optionsMenuLanguage = Item("Language", options, 0f, 3f, false);
		// The Language item is not a button, yet it gets the 26 language textures; its arrows are
		// the clickable parts.
		gui.optionsMenuLanguage.AddComponent<LanguageGFXSwapper>().buttonTextures = Arts("language_", 26);
		Item("Language_ArrowLeft", options, -3f, 3f);
		Item("Language_ArrowRight", options, 3f, 3f);
		gui.optionsMenuSFX = Item("SFX", options, 0f, 2f, false);
		Item("SFX_ArrowLeft", options, -3f, 2f);
		Item("SFX_ArrowRight", options, 3f, 2f);
		sfxImages.audioButton = Pic("SFXIcon", options, 1.2f, 2f).GetComponent<SpriteRenderer>();
		// Eleven textures, sfxVolume_0 to sfxVolume_10, one per volume step if the steps run 0 to
		// 10.
		sfxImages.audioButtonTextures = Arts("sfxVolume_", 11);
		gui.optionsMenuMusic = Item("Music", options, 0f, 1f, false);
		Item("Music_ArrowLeft", options, -3f, 1f);
		Item("Music_ArrowRight", options, 3f, 1f);
		musicImages.audioButton = Pic("MusicIcon", options, 1.2f, 1f).GetComponent<SpriteRenderer>();
		musicImages.audioButtonTextures = Arts("musicVolume_", 11);
		gui.optionsMenuVibrate = Item("VibrateToggle", options, 0f, 0f);
		gui.vibrateButton = gui.optionsMenuVibrate.GetComponent<SpriteRenderer>();
		gui.vibrateButtonOnTextures = Arts("vibrateOn_", 26);
		gui.vibrateButtonOffTextures = Arts("vibrateOff_", 26);
		gui.optionsMenuVideo = Item("VideoMenu", options, 0f, -1f);
		gui.optionsMenuControls = Item("CustomControls", options, 0f, -2f);
		gui.optionsMenuBack = Item("BackOptions", options, 0f, -3f);
		// Children are built while the menu is active, and then the whole menu is turned off in
		// one place.
		options.SetActive(false);

		// ---------- Video menu ----------
		var video = Obj("VideoMenuScreen", null, 0f, 10f);
		gui.videoMenu = video;
		gui.videoMenuArrowL = Item("ResArrowL", video, -3f, 2f);
		gui.videoMenuArrowR = Item("ResArrowR", video, 3f, 2f);
		resolution.resolutionText = Text("ResolutionText", video, 0f, 2f);
		gui.videoMenuApply = Item("ApplyButton", video, 0f, 1f);
		resolution.applyButton = gui.videoMenuApply.GetComponent<SpriteRenderer>();
		gui.videoMenuWindowed = Item("Windowed", video, 0f, 0f);
		resolution.windowedButton = gui.videoMenuWindowed.GetComponent<SpriteRenderer>();
		resolution.windowedButtonOnTextures = Arts("windowedOn_", 26);
		resolution.windowedButtonOffTextures = Arts("windowedOff_", 26);
		gui.videoMenuVsync = Item("Vsync", video, 0f, -1f);
		resolution.vsyncButton = gui.videoMenuVsync.GetComponent<SpriteRenderer>();
		resolution.vsyncButtonOnTextures = Arts("vsyncOn_", 26);
		resolution.vsyncButtonOffTextures = Arts("vsyncOff_", 26);
		gui.videoMenuBack = Item("BackToOptions", video, 0f, -2f);
		// Deactivated after building, like the options menu.
		video.SetActive(false);

		// ---------- Controls menu ----------
		var controls = Obj("ControlsMenu", null, 0f, 10f);
		gui.controlsMenu = controls;
		gui.controlsMenuCustomize = Item("SetControls", controls, 0f, 1f);
		gui.controlsMenuDefaults = Item("SetToDefault", controls, 0f, 0f);
		gui.controlsMenuBack = Item("BackToOptions2", controls, 0f, -1f);
		controls.SetActive(false);

		// ---------- Game GUI ----------
		var gameGUI = Obj("GameGUI");
		gui.gameGUI = gameGUI;
		var score = Obj("Score", gameGUI);
		// GUI and Gameplay share the same Score object through the chained assignment.
		gui.scoreVisible = gameplay.scoreVisible = score;
		gameplay.playerScoreText = Text("ScoreText", score, 0f, -3.89f);
		var best = Obj("BestScore", gameGUI);
		gameplay.highScoreVisible = best;
		gameplay.playerHighScoreText = Text("BestScoreText", best, 0f, 1.5f);
		gui.gameplayMenuTweet = Item("TweetScore", best, -3f, -3f);
		gui.gameplayMenuLeaders = Item("LeaderBoards", best, 3f, -3f);
		// Achievements is a button with no field pointing at it.
		Item("Achievements", best, 0f, -3f);
		// One object fills both fields. Its name, GoButton, is also used by the instruct screen.
		gui.gameplayMenuPlay = gameplay.replayButton = Item("GoButton", gameGUI, 0f, -2f);
		gui.gameplayMenuBack = gameplay.backButton = Item("BackFromGame", gameGUI, 0f, -3.7f);
		gameplay.playerScoreBarMain = Pic("ScoreBar", gameGUI, 0f, -4.5f);
		gameplay.playerScoreBall = Pic("ScoreBall", gameplay.playerScoreBarMain);
		var pauseMenu = Obj("PauseMenu", gameGUI);
		gameplay.pauseMenu = pauseMenu;
		// The pause items use the special flashing highlight; the menu starts hidden.
		gameplay.pauseMenuPlay = Item("Pause-ResumeRound", pauseMenu, 0f, 0.5f, true, true);
		gameplay.pauseMenuExit = Item("Pause-EndRound", pauseMenu, 0f, -0.5f, true, true);
		pauseMenu.SetActive(false);
		gameplay.pauseParticle = pauseParticle;
		Pic("PauseMarker", gameGUI).AddComponent<SetToPositionOfObject>();
		gameplay.mainCamera = mainCamera;
		gameplay.player = player;
		gameplay.explodeParticle = enemyExplode;
		// Eight entries with Enemy02 twice (indices 1 and 7) and Enemy01Fast at index 6.
		gameplay.enemiesToSpawn = new[] { enemy01.gameObject, go02, go03, go04, go05, go06, enemy01Fast.gameObject, go02 };
		// The special spawn list is empty.
		gameplay.enemiesToSpawnSpecial = new GameObject[0];

		// ---------- Instruct screen (the tutorial) ----------
		var instructScreen = Obj("Instruct");
		gui.instruct = instructScreen;
		var instruct = instructScreen.AddComponent<Instruct>();
		instruct.enemiesToSpawn = new[] { enemy01.gameObject };
		instruct.spawnLocation = spawnLocation;
		// Both player fields point at the same Player root.
		instruct.player = instruct.player2 = player;
		instruct.goButton = gui.instructMenuGoButton = Item("GoButton", instructScreen, 0f, -3f);
		instruct.blackHole = blackHole;
		instruct.instructTouch = Pic("TouchHint", instructScreen, 0f, -1.5f);
		var blink = instruct.instructTouch.AddComponent<ObjectBlink>();
		blink.timeOn = 0.5f;
		// The touch hint blinks on for 0.5 s and off for 0.25 s.
		blink.timeOff = 0.25f;
		instruct.textParticle01 = textParticle01;
		instruct.textParticle02 = textParticle02;
		instruct.instructPrompt01 = Pic("Prompt01", instructScreen, 0f, 3f).GetComponent<SpriteRenderer>();
		var prompt02 = Obj("Prompt02", instructScreen, 0f, 3f);
		instruct.instructPrompt02 = prompt02.AddComponent<SpriteRenderer>();
		var swap = prompt02.AddComponent<SwapTextureAfterTime>();
		// Prompt02 starts with no sprite and swaps between the two arts every 0.5 s.
		swap.objectToSwapTextures = new[] { Art("Prompt02a"), Art("Prompt02b") };
		swap.swapHowOften = 0.5f;
		prompt02.SetActive(false);
		// The inner prompt and then the whole screen start inactive.
		instructScreen.SetActive(false);

		// ---------- Thanks menu ----------
		var thanks = Obj("Thanks");
		gui.thanks = thanks;
		gui.thanksMenuTwitter = Item("Thx_Twitter", thanks, -3f, 1f);
		gui.thanksMenuOtherProjects = Item("Thx_OtherProjects", thanks, 0f, 1f);
		gui.thanksMenuWebsite = Item("Thx_Website", thanks, 3f, 1f);
		gui.thanksMenuQuit = Item("CloseThanks", thanks, 0f, -2f);
		gui.exitParticle = exitParticle;
		// The exit particle goes to the GUI, and the thanks screen starts hidden.
		thanks.SetActive(false);

		gui.MainToGameplaySpinner = spinnerFx;
		gui.MainToGameplayParticle = menuParticle;

		// ---------- Debug keys and the controller menu ----------
		debug.debug01 = debug.debug02 = debug.debug04 = true;
		debug.debug01objects = new[] { wallLeft, wallRight };
		debug.debug02objects = new[] { background };
		debug.debug03objects = pointsBurst;
		debug.debug04objects = new[] { logo };
		debug.debug04object = Pic("DebugPanel", null);
		debug.debug04object.SetActive(false);
		// Enemy01 is listed twice in the debug spawn list.
		debug.enemiesToSpawn = new[] { enemy01.gameObject, enemy01.gameObject, go02, go03, go04, go05, go06 };
		debug.spawnLocation = Obj("DebugSpawnLocation");
		controllerMenu.mainMenu = mainMenu;
		controllerMenu.optionsMenu = options;
		controllerMenu.shipSelectMenu = selectArrows;
		controllerMenu.gameplayMenu = gameGUI;
		// Order: play, options, quit, as on screen from top to bottom.
		controllerMenu.mainMenuButtons = new[] { gui.mainMenuPlay, gui.mainMenuOptions, gui.mainMenuQuit };
	}
}
