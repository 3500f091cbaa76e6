/*
 * Tests touch routing, swipes, input locks, licence plates, explosion spawning and several menu
 * display helpers. The constructor runs after Scene's reset, then unlocks items, enables input and
 * points the Swipe callback at sw, so every detected direction is appended in order. Rec records
 * touch callbacks as letters, and Put feeds one fake touch and advances one 0.1 s frame, so a test
 * reads as a touch script.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static FaceBookIconBehaviourType;
using static KleszczInputManager;
using static LicensePlatesManager;
using static UnityEngine.TouchPhase;

public class MenuTests : Scene {

	/// <summary>
	/// Appends t, h and e for touch, hold and end, so a whole touch sequence can be checked as one
	/// string.
	/// </summary>
	class Rec : Touchable {
		public string s = "";
		public override void OnTouch () { s += "t"; }
		public override void OnHold () { s += "h"; }
		public override void OnTouchEnd () { s += "e"; }
	}

	/// <summary>
	/// Counts how many update broadcasts reach it.
	/// </summary>
	class Listener : Hard_Menu_Event_Listener {
		public int n;
		public override void OnUpdate () { n++; }
	}

	string sw = "";

	public MenuTests () {
		UnlockAllItems();
		Enable = true;
		Swipe = d => sw += d;
	}

	static Rec Input0 () {
		// Swipes need at least 50 pixels of travel on an axis to register.
		Make<KleszczInputManager>("Cam", m => { m.gameObject.AddComponent<Camera>(); m.swipeTreshholdX = m.swipeTreshholdY = 50; });
		// Layer 13 and a 20 by 20 collider at (100, 100): Put's default point hits it, while x 300
		// misses.
		return Make<Rec>("B", b => { b.gameObject.layer = 13; b.transform.position = new Vector3(100, 100, 10); b.gameObject.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1); });
	}

	static void Put (TouchPhase p, float x = 100, float y = 100, int f = 0) {
		// Replaces the whole touch list with a single touch, then runs a frame so the input
		// manager reads it.
		Input.touches = new[] { new Touch { fingerId = f, position = new Vector2(x, y), phase = p } };
		Frames();
	}

	static GameObject Plate () {
		GameObject g = Obj("P");
		g.AddComponent<MeshRenderer>();
		Make<LicensePlate>("LP", l => l.licensePlates = new[] { g });
		return g;
	}

	[Fact]
	public void TouchInput () {
		Rec r = Input0();
		Put(Began);
		Put(Moved);
		Put(Stationary);
		Put(Ended);
		Put(Began, 300);
		r.Locked = true;
		Put(Began);
		// Began gives t, Moved and Stationary each give h, Ended gives e; the miss at x 300 and
		// the touch while Locked add nothing.
		Assert.Equal("thhe", r.s);
	}

	[Fact]
	public void SwipeThresholdsAndInputLocks () {
		Rec r = Input0();
		Put(Began);
		Put(Ended, 140);
		Put(Began);
		Put(Ended, 40, 160);
		Put(Began, 0);
		Put(Ended, 50, 40);
		// Clears the letters from the swipe touches so that only the lock checks below are
		// counted.
		r.s = "";
		// Finger 1 never began a touch, so its end is expected to add nothing.
		Put(Ended, 100, 100, 1);
		r.gameObject.layer = 0;
		Put(Began);
		r.gameObject.layer = 13;
		Enable = false;
		Put(Began);
		Enable = true;
		// Each Put advances 0.1 s: after one frame (0.1 < 0.15) items stay locked and that touch
		// is dropped; after the second (0.2) they are unlocked, and that touch makes the single t.
		LockAllItemForTime(0.15f);
		Put(Began);
		Assert.True(ItemsLocked);
		Put(Began);
		Assert.False(ItemsLocked);
		Assert.Equal("t", r.s);
		// The four Ended touches above are expected to report LEFT, UP, RIGHT, DOWN in that order.
		Assert.Equal("LEFTUPRIGHTDOWN", sw);
	}

	[Fact]
	public void LicencePlates () {
		GameObject[] g = { Plate(), Plate() };
		Frames();
		Assert.All(g, x => Assert.False(x.activeSelf));
		var l = ListOfLicensePlates;
		LicensePlateEntity p = l[2];
		l[1].acces = true;
		l[1].SetPossesion();
		Assert.Same(l[0], currentPlate);
		p.acces = false;
		p.SetPossesion();
		Assert.Same(p, currentPlate);
		// Choosing plate 2 moves every plate's texture offset to 0.5 on x.
		Assert.All(g, x => Assert.Equal(0.5f, x.renderer.material.GetTextureOffset("_MainTex").x));
		p.acces = false;
		p.Load();
		Assert.True(p.acces);
		l[0].SetPossesion(false);
		Assert.Equal(1, PlayerPrefs.GetInt("licenpp0"));
		// ListOfLicensePlates is not among the statics Scene's constructor clears, so this puts
		// plate 0's access back.
		l[0].acces = true;
	}

	[Fact]
	public void Explosions () {
		ExplosionController e = Make<ExplosionController>("E", x => x.gameObject.AddComponent<ParticleSystem>());
		e.gameObject.SetActive(false);
		ExplotionManager m = Make<ExplotionManager>("M", x => x.explosion1 = e);
		Frames();
		// Positions run x 0 to 25, which would sum to 325 if all stayed active; the expected 300
		// is smaller.
		for (int i = 0; i < 26; i++) m.MissileExplotionInitiation(new Vector3(i, 0, 0));
		var a = Object.FindObjectsOfType<ExplosionController>();
		Assert.Equal(300f, a.Sum(x => x.transform.position.x));
		Assert.All(a, x => Assert.True(x.particleSystem.isPlaying));
		// 11 frames of 0.1 s are expected to clear every explosion, and one more request then
		// leaves exactly one.
		Frames(11);
		Assert.Empty(Object.FindObjectsOfType<ExplosionController>());
		m.MissileExplotionInitiation(Vector3.zero);
		Assert.Single(Object.FindObjectsOfType<ExplosionController>());
	}

	[Fact]
	public void IconListenerAndVisualHelpers () {
		var b = new[] { 1, 2, 3 }.Select(_ => Make<FaceBookLoadingBar>("B")).ToArray();
		FaceBookIcon f = Make<FaceBookIcon>("FB", x => { x.FbIcon = Obj("I"); x.crash = Obj("C"); x.loading0 = b[0]; x.loading1 = b[1]; x.loading2 = b[2]; x.status = LOADING; });
		Listener l = Make<Listener>("L", x => x.id = 4);
		// Main camera with aspect 1.25 and menu camera 1; the aspect and orthographic checks below
		// depend on these values.
		Make<Camera>("Cam", x => { x.tag = "MainCamera"; x.aspect = 1.25f; x.gameObject.AddComponent<MainMenuCameraManager>().current_MenuCamera_id = 1; });
		GameObject o = Obj("O"), s = Obj("S"), v = Obj("VC", Make<VisibleControler>("V").gameObject);
		GameObject[] i = { Obj("0"), Obj("1") };
		Make<GameModeButton>("G", x => x.icons = i);
		GameObject e = Make<EnableAllChildrens>("E", x => Obj("C", x.gameObject).SetActive(false)).gameObject;
		HiddeOtherOnEnable h = Make<HiddeOtherOnEnable>("H", x => { x.objects = new[] { o }; x.objectsToShow = new[] { s }; });
		Assert.False(o.activeSelf);
		h.gameObject.SetActive(false);
		Assert.False(s.activeSelf);
		Make<ShowOtherMenu>("M", x => { x.OtherMenu = s; x.Parent = o; }).OnTouch();
		FixAspect a = Make<FixAspect>("A", x => x.Gui = x.button01 = x.button02 = Obj("G"));
		Make<Camera>("C2", x => x.aspect = 1.25f);
		FixOrto t = Make<FixOrto>("T", x => x.gameObject.AddComponent<Camera>());
		Pop p = Make<Pop>("P");
		Transform c = Make<FloatingCamera>("C").transform, r = Make<FunkyRotate>("R").transform;
		FastOutlawLogoType g = Make<FastOutlawLogoType>("LT", x => { x.start = Obj("S"); x.end = Obj("E"); x.end.transform.position = new Vector3(10, 0, 0); x.LogoType = Obj("L"); x.LogoType.AddComponent<MeshRenderer>(); });
		FadeItem d = Make<FadeItem>("F", x => x.gameObject.AddComponent<MeshRenderer>());
		GameObject[] q = { Make<materialPrority>("Q").gameObject, Make<materialProrityLow>("Q").gameObject, Make<materialProrityHigh>("Q", x => x.gameObject.AddComponent<ParticleSystem>()).gameObject };
		foreach (GameObject x in q) x.AddComponent<MeshRenderer>();
		Frames();
		// The listener has id 4, yet the count of 2 expects both calls, with 4 and with 5, to
		// reach it.
		_Menu_LeveL_EventDispatcher.UpdateHandler(4);
		_Menu_LeveL_EventDispatcher.UpdateHandler(5);
		Assert.Equal(2, l.n);
		Assert.True(s.activeSelf && !o.activeSelf && e.transform.GetChild(0).gameObject.activeSelf && !v.activeSelf && i[0].activeSelf && !i[1].activeSelf);
		Assert.True(b[2].gameObject.activeSelf && !f.FbIcon.activeSelf);
		Assert.Equal(0.6f, b[0].transform.localScale.x, 3);
		// Each status shows its own object: CRASH shows crash and hides the loading bars,
		// FACEBOOK_ICON shows the icon, HIDE hides it.
		f.SetStatus(CRASH);
		Assert.True(f.crash.activeSelf && !b[0].gameObject.activeSelf);
		f.SetStatus(FACEBOOK_ICON);
		Assert.True(f.FbIcon.activeSelf && !f.crash.activeSelf);
		f.SetStatus(HIDE);
		Assert.False(f.FbIcon.activeSelf);

		Assert.Equal(0.5f, p.transform.localScale.x, 3);
		Assert.Equal(Mathf.Sin(0.1f) * 0.005f, c.localPosition.y, 6);
		Assert.Equal(0.9333f, a.Gui.transform.localScale.x, 3);
		Assert.Equal(0.47f, t.GetComponent<Camera>().orthographicSize, 3);
		float y = g.LogoType.transform.position.x;
		// The logo's alpha is expected to follow a sine of its x along the 0 to 10 path between
		// start and end.
		Assert.Equal(Mathf.Sin(y / 10 * 3.14f), g.LogoType.renderer.material.GetColor("_Color").a, 4);
		Assert.Equal(0.01f, d.renderer.material.GetColor("_TintColor").a, 4);
		// Render queues in the order built: 5002, 5001, then 100 for the high-priority object with
		// a particle system.
		Assert.Equal(new[] { 5002, 5001, 100 }, q.Select(x => x.renderer.material.renderQueue));
		p.setOFF();
		d.setOFF();
		// Switching to menu camera 0 shows the VisibleControler child and its parent on the next
		// frame.
		Camera.main.GetComponent<MainMenuCameraManager>().current_MenuCamera_id = 0;
		Frames();
		Assert.True(v.activeSelf && v.transform.parent.gameObject.activeSelf);
		Assert.False(p.gameObject.activeSelf);
		Assert.Equal(0f, d.renderer.material.GetColor("_TintColor").a, 4);
		// A single 7.65 s frame is expected to turn R to 3600 degrees on y.
		Frames(1, 7.65f);
		Assert.Equal(3600f, r.localRotation.eulerAngles.y, 0);
	}
}
