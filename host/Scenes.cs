// The host's scenes: the objects each scene file would hold, with the fields the inspector would set.
// Art and sound are missing: sprites and clips are blank placeholders.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PathologicalGames;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Every root is built inactive, and its inspector fields are filled only after AddComponent.
	/// TargetBoard's Awake, for one, already uses storePage, which Put sets afterwards, so nothing
	/// may become active until Show runs at the end of each builder.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Holds the roots built since the last Show. Show empties it, so Kept, Map and InGame each
		/// activate only their own roots.
		/// </summary>
		static readonly List<GameObject> pending = new List<GameObject>();

		/// <summary>The objects made once and kept across scenes.</summary>
		public static void Kept()
		{
			GameObject player = Root("RPlayer");
			player.AddComponent<DontDestroy>();
			RPlayer rp = player.AddComponent<RPlayer>();
			// Each named field gets a child of the same name carrying that field's component,
			// giving five children under RPlayer.
			Put(rp, player, "MUSICSOURCE", "SOUNDSOURCE", "SOURCE3", "SOURCE4", "SOURCE5");
			rp.bg_music_clip = new AudioClip("bg_music", 90);
			// Clips("sound", 2) gives two clips named sound0 and sound1; the other three lists
			// follow the same pattern.
			rp.soundclips = Clips("sound", 2);
			rp.source3clips = Clips("character", 2);
			rp.source4clips = Clips("voice", 2);
			rp.source5clips = Clips("button", 2);

			GameObject configs = Root("GameConfigs");
			configs.AddComponent<DontDestroy>();
			configs.AddComponent<gameConfigs>().ratingPopupInThisLevels = new List<int> { 3, 6, 9 };
			configs.AddComponent<GameConfigs2015>();
			configs.AddComponent<CountTimer>();
			configs.AddComponent<PlayFabHandler>();

			GameObject board = Root("TargetBoard");
			TargetBoard tb = board.AddComponent<TargetBoard>();
			// With no names, Put fills every public instance field that is still null and holds a
			// GameObject or a non-script component. Here that is blackImage and storePage, which
			// become two empty children of the board.
			Put(tb, board);
			// storePage exists only because of the Put just above, so these two lines must stay in
			// this order.
			tb.storePage.AddComponent<StorePageAnim>().buttons = new[] { Child(tb.storePage, "Coins100"), Child(tb.storePage, "Coins500") };

			GameObject exit = Root("ExitPage");
			ExitPage ep = exit.AddComponent<ExitPage>();
			Put(ep, exit);
			// Reads the value that Put has just left in ep.FriendListPopup, so it has to come
			// after that call.
			exit.AddComponent<FBMainMenu>().friendsPopup = ep.FriendListPopup;

			GameObject push = Root("PushNotificator");
			push.AddComponent<DontDestroy>();
			push.AddComponent<PushNotificationsAndroid>();
			push.AddComponent<PushNotificator>();
			Show();
		}

		public static void Map()
		{
			GameObject lifePage = Root("LifePage");
			lifePage.AddComponent<GetMoreLifeAnim>();
			Child(lifePage, "RefillLives").AddComponent<RefillLives>();
			Root("Board").AddComponent<Closeit>();
			Root("RatingPopup").AddComponent<RatingPopup>().transform.localScale = Vector3.zero;
			Show();
		}

		public static void InGame()
		{
			GameObject panel = Root("GameManagerPanel");
			panel.AddComponent<MironoLevelParserXML>();
			// Builds a single piece type whose skin is seven candy objects, Candy0 to Candy6, set
			// at x from 0 to 6.
			panel.AddComponent<GameManager>().pieceTypes = new[] { new PieceType { skin = Sprites(panel, "Candy", 7) } };
			AudioPlayer ap = panel.AddComponent<AudioPlayer>();
			ap.bgmPlayer = panel.AddComponent<AudioSource>();
			ap.bgmPlayer.clip = new AudioClip("level_music", 90);
			ap.bgmPlayer.loop = true;
			// Static fields are skipped and isGameOver is a bool, so here Put makes only the
			// waterCam child.
			Put(panel.AddComponent<WinningConditions>(), panel);
			Root("messageTxt").AddComponent<TextMesh>();

			GameObject nav = Root("PopUpNavigator");
			PopUpNavigator pn = nav.AddComponent<PopUpNavigator>();
			// The named fields are split across several Put calls so that each object sits under
			// its own popup child rather than under nav.
			Put(pn, Child(nav, "NoMovesPopup"), "totalcoins", "endgame", "keepPlaying", "keepPlay", "skipmoveBtn");
			Put(pn, Child(nav, "NoTimePopup"), "TotCoins", "Bg", "Quit", "skiptimeBtn");
			GameObject fail = Child(nav, "LevelFailNew");
			fail.AddComponent<LFAnim>();
			Put(pn, fail, "LevelFailBg", "LEVELNO", "LF_Close", "LF_Char", "Replay_button", "Facebook");
			Put(pn, Child(nav, "PurchaseStore"), "PUR_Close", "purchase_store_bg");
			pn.Levelcomplete = Child(nav, "LevelCom");
			Put(pn, nav, "SkipLevelBg");
			// SkipLevelBg is created on the line before, so it can now act as the parent of these
			// two fields; the sound and music buttons below work the same way.
			Put(pn, pn.SkipLevelBg, "skiplevelcost", "skiptotalmoney");
			Put(pn, Child(nav, "Settings"), "soundBtn", "musicBtn", "Exit");
			Put(pn, pn.soundBtn, "sound_on", "sound_off");
			Put(pn, pn.musicBtn, "music_on", "music_off");
			// Only the "on" icons start active.
			pn.sound_off.SetActive(false);
			pn.music_off.SetActive(false);
			// The nameless Put fills only the fields still null. It must run after the named
			// calls, or those fields would all end up as plain children of nav.
			Put(pn, nav);
			foreach (GameObject text in new[] { pn.LEVELNO, pn.totalcoins, pn.TotCoins })
				text.AddComponent<TextMesh>();
			foreach (GameObject button in new[] { pn.soundBtn, pn.musicBtn, pn.Exit })
			{
				button.transform.localPosition = new Vector3(0, -3.94f, 0);
				button.transform.localScale = Vector3.zero;
			}

			GameObject strip = Root("BoosterStrip");
			BoosterStrip bs = strip.AddComponent<BoosterStrip>();
			ExtraPack ep = strip.AddComponent<ExtraPack>();
			// These are the eight booster names in the slot order StoreManager gives. Each becomes
			// a child button of the strip with that exact name.
			string[] names = { StoreManager.LOLYPOP, StoreManager.MAGICBALL, StoreManager.ROCKET_H, StoreManager.ROCKET_V,
				StoreManager.CHOCO_PLUS_PWR, StoreManager.FREESWITCH, StoreManager.CHOCOGRID, StoreManager.COLORCHANGER };
			ep.specialPacks_btns = names.Select(n => Child(strip, n)).ToArray();
			// Each button gets an Extrapack_btns and a counter child named after it plus "Count",
			// such as LOLYPOPCount, which carries the TextMesh.
			ep.specialPacks_txt = ep.specialPacks_btns.Select(b => { b.AddComponent<Extrapack_btns>(); return Child(b, b.name + "Count").AddComponent<TextMesh>(); }).ToArray();
			Put(ep, strip, "colorchangerPwr");
			ep.colorchangerPwr.AddComponent<SpriteRenderer>();
			Put(bs, strip, "PurchaseConformPanel");
			// conformText is a TextMesh field, so Put adds a TextMesh to the new child under the
			// confirm panel.
			Put(bs, bs.PurchaseConformPanel, "conformText");
			// Yes is marked with isYes = true; No keeps the default false and so takes the
			// clear-and-hide branch of ConformButton.
			Child(bs.PurchaseConformPanel, "Yes").AddComponent<ConformButton>().isYes = true;
			Child(bs.PurchaseConformPanel, "No").AddComponent<ConformButton>();
			GameObject lockPopup = Child(strip, "BoosterLockPopup");
			BoosterLockPopup lp = lockPopup.AddComponent<BoosterLockPopup>();
			Put(lp, lockPopup, "icon", "message");
			// Five icons are named after Extrapack_btns.powerupnames[0..4]. ShowBoosterLockpopup
			// indexes this array directly, so an icon index must be below 5.
			lp.icons = Enumerable.Range(0, 5).Select(i => new Sprite { name = Extrapack_btns.powerupnames[i] }).ToArray();

			GameObject barObject = Root("bar");
			bar b = barObject.AddComponent<bar>();
			b.Stars = Sprites(barObject, "Star", 3);
			// Spot i sits at (2i - 2, 4, 0), which puts the three star spots at x = -2, 0 and 2.
			b.starposi = Enumerable.Range(0, 3).Select(i => Child(barObject, "StarSpot" + i, new Vector3(2 * i - 2, 4, 0))).ToArray();
			Put(b, barObject, "YellowCircle");
			Child(barObject, "Barscale");

			GameObject shuffle = Root("ShuffleAnimation");
			shuffle.AddComponent<SpriteRenderer>();
			shuffle.AddComponent<ShuffleAnimation>();
			Root("QuitBoard").AddComponent<QuitBoard>();
			GameObject fade = Root("FadeImage");
			fade.AddComponent<SpriteRenderer>();
			fade.AddComponent<FadeImage>();

			Animated<FoxAnimss>("Fox");
			Animated<monkeyAnims>("Monkey");
			Animated<myanim>("Chef");
			Animated<RescueObject>("RescueObject");
			Animated<SR_LifeSpan>("SR_LifeSpan");

			GameObject effects = Root("EffectInstance");
			// Templates gives inactive sprite children, here Blast0 to Blast3, for the script to
			// copy.
			effects.AddComponent<EffectInstance>().Effects = Templates(effects, "Blast", 4);
			GameObject spinwheel = Root("EffectInstanceSpinwheel");
			spinwheel.AddComponent<EffectInstanceSpinwheel>().Effects = Templates(spinwheel, "Spark", 4);
			GameObject gems = Root("objecthrowing");
			gems.AddComponent<objecthrowing>().Gems = Templates(gems, "Gem", 3);
			Sprite<ScaleOnEnable>(Root("ScaleOnEnable"));
			Sprite<verticalAnimScript>(Root("verticalAnimScript"));
			Sprite<rotateitt>(Root("rotateitt"));
			Sprite<RotateRound>(Root("RotateRound"));
			GameObject path = Root("RectPath");
			// The four poses are the corners of a 4-by-2 rectangle, listed in order around it:
			// (0,0), (4,0), (4,2), (0,2).
			Transform[] poses = new[] { new Vector3(0, 0, 0), new Vector3(4, 0, 0), new Vector3(4, 2, 0), new Vector3(0, 2, 0) }
				.Select((p, i) => Child(path, "Pose" + i, p).transform).ToArray();
			rotateInARect mover = Child(path, "rotateInARect").AddComponent<rotateInARect>();
			mover.poses = poses;
			mover.timeToTake = 1;
			GameObject backgrounds = Root("myBgs");
			backgrounds.AddComponent<myBgs>().AllBgs = Sprites(backgrounds, "Bg", 3);

			GameObject audioPool = Root("AudioPool");
			audioPool.AddComponent<SpawnPool>().poolName = "AudioPool";
			// The single template AudioPrefab0 stays inactive and is handed to the spawner through
			// its AudioSource.
			AudioSource sfx = Templates(audioPool, "AudioPrefab", 1)[0].AddComponent<AudioSource>();
			sfx.clip = new AudioClip("pop", 1);
			audioPool.AddComponent<ReallySimpleAudioSpawner>().prefab = sfx;
			GameObject particlePool = Root("ParticlePool");
			particlePool.AddComponent<SpawnPool>().poolName = "ParticlePool";
			ReallySimpleParticleSpawner spawner = particlePool.AddComponent<ReallySimpleParticleSpawner>();
			// This is the same pool name given to this object's SpawnPool.
			spawner.poolName = "ParticlePool";
			spawner.prefab = Templates(particlePool, "ParticlePrefab", 1)[0].AddComponent<ParticleSystem>();
			Show();
		}

		// A top-level object, built inactive and shown with the rest of its scene.
		static GameObject Root(string name)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			pending.Add(go);
			return go;
		}

		/// <summary>
		/// Child objects are not added to pending; they become active along with their root.
		/// </summary>
		static GameObject Child(GameObject parent, string name, Vector3 position = default(Vector3))
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent.transform;
			go.transform.localPosition = position;
			return go;
		}

		// Wakes the scene's objects in the order they were built, as a scene does once loaded.
		static void Show()
		{
			// Roots are activated in the order they were built.
			foreach (GameObject go in pending)
				go.SetActive(true);
			pending.Clear();
		}

		// Gives each named field (else each empty object field) a child of that name, with the
		// field's component.
		static void Put(Component c, GameObject parent, params string[] fields)
		{
			// Only public instance fields are looked at, so static fields such as obj are never
			// touched.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// A named field is taken whether or not it already has a value, so it gets
				// overwritten. Without names, script (MonoBehaviour) fields are left alone.
				bool wanted = fields.Length > 0 ? fields.Contains(f.Name)
					: f.GetValue(c) == null && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(f.FieldType));
				if (!wanted)
					continue;
				GameObject go = Child(parent, f.Name);
				// A GameObject field gets the child itself. Any other field gets AddComponent of
				// its own type, called through reflection, so a TextMesh field receives the new
				// child's TextMesh.
				f.SetValue(c, f.FieldType == typeof(GameObject) ? go : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(go, null));
			}
		}

		static AudioClip[] Clips(string name, int n)
		{
			return Enumerable.Range(0, n).Select(i => new AudioClip(name + i, 1)).ToArray();
		}

		static GameObject[] Sprites(GameObject parent, string name, int n)
		{
			// Child i is named name + i and placed at x = i. Its sprite takes the object's name.
			return Enumerable.Range(0, n).Select(i => Sprite<SpriteRenderer>(Child(parent, name + i, new Vector3(i, 0, 0))).gameObject).ToArray();
		}

		// Inactive templates that the scripts copy.
		static GameObject[] Templates(GameObject parent, string name, int n)
		{
			GameObject[] templates = Sprites(parent, name, n);
			foreach (GameObject go in templates)
				go.SetActive(false);
			return templates;
		}

		static T Sprite<T>(GameObject go) where T : Component, new()
		{
			// An existing SpriteRenderer is reused, so Sprite<SpriteRenderer> returns that same
			// renderer after giving it a sprite.
			SpriteRenderer sr = go.GetComponent<SpriteRenderer>() ?? go.AddComponent<SpriteRenderer>();
			sr.sprite = new Sprite { name = go.name };
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		static void Animated<T>(string name) where T : Component, new()
		{
			GameObject go = Root(name);
			go.AddComponent<Animator>();
			// Every animated root gets an Animator next to its script.
			go.AddComponent<T>();
		}
	}
}
