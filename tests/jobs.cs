/*
 * Xunit tests that drive the start's layout the way a player would, by passing typed lines to
 * start.step, and then check three things: the change lines it printed, the static arrays on
 * controll, and which objects are active. Each test's constructor destroys the whole scene, resets
 * the scripts' static fields and lays the scene out again. Because of that, no test sees another
 * test's objects or choices. The helpers run, on, full and nail turn those checks into one-line
 * assertions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts from the start's fresh layout, with the scripts' static state cleared.
public class jobs {
	public jobs () {
		// Resources returns an array, so destroying roots while this loop runs does not disturb
		// the enumeration; kept roots go too.
		foreach (GameObject root in Resources.FindObjectsOfTypeAll<GameObject> ().Where (g => g.transform.parent == null)) UnityEngine.Object.Destroy (root);
		// Nothing is left to clear here; this only resets loadedLevelName to null, which is what
		// the theory's null level expects.
		Application.LoadLevel (null);
		// These statics outlive each test's objects, so without this reset one test's design would
		// leak into the next.
		controll.num_ngon = 0;
		controll.ten_ngon = new string[10];
		controll.hinh_dang = new string[10];
		controll.mau_sac = new string[10];
		controll.hoa_van = new string[10];
		controll.hat_dinh = new string[10];
		click_linhtinhchan.hien_nextc = apply_allChan.hien_nextc = false;
		thaydo.tennhan = null;
		start.layout ();
	}

	// The typed lines, one at a time; what the start printed for them.
	static string run (params string[] lines) {
		// Console.Out is not restored, so any later write in the same test also lands in this
		// writer.
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string line in lines) start.step (line);
		return output.ToString ();
	}

	static bool on (string path) {
		// This returns activeSelf, not activeInHierarchy, so a child counts as on even while its
		// parent is hidden. The match is the first object in creation order whose path ends with
		// "/"+path or equals it, and First throws if nothing matches.
		return Resources.FindObjectsOfTypeAll<GameObject> ().First (g => full (g.transform).EndsWith ("/" + path) || full (g.transform) == path).activeSelf;
	}

	static string full (Transform t) {
		return t.parent == null ? t.name : full (t.parent) + "/" + t.name;
	}

	static string nail (int i) {
		// Nail i is 1-based here, while the layout gives mongN the index N-1. For example, nail
		// (3) is the nail whose data lives in slot 2 of the controll arrays.
		return "box_ngonchan/mong" + i + "/";
	}

	[Fact]
	public void picking_a_nail_makes_it_current_and_opens_the_editor () {
		// Slot 2 belongs to mong3, so the stored shape h2 should be drawn both on the editor and
		// on that nail.
		controll.hinh_dang [2] = "h2";
		string output = run ("mong3");
		Assert.Equal (2, controll.num_ngon);
		Assert.True (GameObject.Find ("souclick").transform.audio.isPlaying);
		Assert.All (Enumerable.Range (1, 10), i => Assert.Equal (i == 3, GameObject.Find ("mong" + i).transform.collider2D.enabled));
		Assert.Contains ("bg_main/bg1 shown", output);
		Assert.Contains ("bg_main/bg2 hidden", output);
		Assert.True (on ("ngonchan_main/h2") && on (nail (3) + "h2"));
	}

	[Fact]
	public void another_nail_name_is_redrawn_without_sound_or_swap () {
		controll.hinh_dang [1] = "h2";
		// ngon2 is under xxxxx with index 1, so the test expects num_ngon to be 1.
		string output = run ("ngon2");
		Assert.Equal (1, controll.num_ngon);
		Assert.False (GameObject.Find ("souclick").transform.audio.isPlaying);
		Assert.True (GameObject.Find ("mong1").transform.collider2D.enabled);
		// This is an exact match, so any extra printed line fails it.
		Assert.Equal ("kaka\nbg_main/bg1/ngonchan_main/h2 shown\n", output);
	}

	[Fact]
	public void shape_colour_and_pattern_show_only_that_layer () {
		string output = run ("mong1", "h1", "m2", "v1");
		Assert.Equal (new [] { "h1", "m2", "v1" }, new [] { controll.hinh_dang [0], controll.mau_sac [0], controll.hoa_van [0] });
		// Each typed line prints its own block, and within a block the lines follow the order in
		// which the layout made the objects. That is why bg2, made before bg1, comes first.
		Assert.Equal (string.Join ("\n", "kaka", "bg_main/bg2 hidden", "bg_main/bg1 shown",
			"bg_main/bg1/ngonchan_main/h1 shown", "bg_main/bg2/char_main/box_ngonchan/mong1/h1 shown",
			"bg_main/bg1/ngonchan_main/h1/maumong/m2 shown", "bg_main/bg2/char_main/box_ngonchan/mong1/h1/maumong/m2 shown",
			"bg_main/bg1/ngonchan_main/h1/hoavan/v1 shown", "bg_main/bg2/char_main/box_ngonchan/mong1/h1/hoavan/v1 shown", ""), output);
	}

	[Fact]
	public void clicking_the_chosen_option_again_clears_it () {
		run ("mong1", "h1", "m1", "v1");
		run ("m1", "v1");
		// A cleared choice is expected to be "", not null.
		Assert.Equal (new [] { "", "" }, new [] { controll.mau_sac [0], controll.hoa_van [0] });
		Assert.False (on ("ngonchan_main/h1/maumong/m1") || on ("ngonchan_main/h1/hoavan/v1") || on (nail (1) + "h1/maumong/m1") || on (nail (1) + "h1/hoavan/v1"));
		run ("h1");
		Assert.Equal ("", controll.hinh_dang [0]);
		Assert.False (on ("ngonchan_main/h1") || on (nail (1) + "h1"));
	}

	[Fact]
	public void a_stud_is_stored_once_the_nail_has_a_shape_and_toggles () {
		Assert.Contains ("bg_main/bg1/hien_dinh shown", run ("mong1", "d1"));
		// The stud panel opens, but with no shape on the nail, the slot stays at its reset null.
		Assert.Null (controll.hat_dinh [0]);
		run ("h1", "d1", "d2");
		Assert.Equal ("d2", controll.hat_dinh [0]);
		Assert.True (on (nail (1) + "hatdinh/d2") && on ("ngonchan_main/hatdinh/d2"));
		Assert.False (on (nail (1) + "hatdinh/d1") || on ("ngonchan_main/hatdinh/d1"));
		run ("d2");
		Assert.Equal ("", controll.hat_dinh [0]);
		Assert.False (on (nail (1) + "hatdinh/d2"));
	}

	[Fact]
	public void apply_all_copies_the_design_to_all_ten_nails () {
		// The word "apply_all" is sent as a message to total, with no int.
		run ("mong2", "h2", "m1", "v2", "d1", "total apply_all");
		Assert.All (Enumerable.Range (1, 10), i => Assert.True (on (nail (i) + "h2") && on (nail (i) + "h2/maumong/m1") && on (nail (i) + "h2/hoavan/v2") && on (nail (i) + "hatdinh/d1")));
	}

	[Fact]
	public void apply_allChan_copies_and_redraws_the_first_half_then_shows_next () {
		string output = run ("mong2", "h2", "m1", "v2", "d1", "apply_allChan");
		// All ten slots get the design, but only nails 1 to 5 are expected to draw it.
		Assert.All (Enumerable.Range (0, 10), i => Assert.Equal ("h2 m1 v2 d1", string.Join (" ", controll.hinh_dang [i], controll.mau_sac [i], controll.hoa_van [i], controll.hat_dinh [i])));
		Assert.All (Enumerable.Range (1, 10), i => Assert.Equal (i <= 5, on (nail (i) + "h2")));
		Assert.Contains ("bg_main/bg2/btn_nextc shown", output);
		Assert.False (apply_allChan.hien_nextc);
	}

	[Fact]
	public void apply_allfeet_on_the_second_half_leaves_the_first_as_it_was () {
		// mong7 has index 6, so it belongs to the second half.
		run ("mong7", "h1", "apply_allChan");
		Assert.All (Enumerable.Range (1, 10), i => Assert.Equal (i > 5, on (nail (i) + "h1")));
	}

	[Fact]
	public void a_raised_flag_shows_next_once_and_is_reset () {
		Assert.Contains ("bg_main/bg2/btn_nextc shown", run ("click_linhtinhchan"));
		Assert.False (click_linhtinhchan.hien_nextc);
		// The flag was reset on the first run, so nothing shows btn_nextc again.
		Assert.DoesNotContain ("btn_nextc shown", run ("btn_nextc", "abc chondovat 0"));
	}

	[Theory]
	// carried: what earlier scenes' buttons had kept (btn_play nhacnen, tay and chan nhac,
	// btn_nextshowD and next_tay bg_main), so that what the button destroys is seen.
	[InlineData ("btn_play", "", "main2", "nhacnen", "")]
	[InlineData ("tay", "nhacnen", "ngontay", "nhac", "")]
	[InlineData ("chan", "nhacnen", "ngonchan", "nhac", "")]
	[InlineData ("click_linhtinhchan mong1 btn_nextc", "", null, null, "bg_main/bg1 hidden|bg_main/bg2/btn_nextc hidden|box_ngonchan/mong1 hidden|box_ngonchan/mong10 hidden|bg_main/bg2/bg_3 shown|bg_main/tab_main shown|bg_main/bg2 scaled to (0.85, 0.85, 1)")]
	[InlineData ("click_linhtinhchan btn_nextc btn_nextshowD", "", "chan", "bg_main", "btn_nextshowD hidden|bg_main/tab_main hidden|bg_3/box_vongchan hidden|bg_3/box_depchan hidden|bg_main/bg2 scaled to (0.37, 0.37, 1)|bg_main/bg2 turned to (0, 0, 180)|bg_main/bg2 moved to (6.1, -13.34, 0)")]
	[InlineData ("click_linhtinhchan mong1 next_tay", "", "tay", "bg_main nhacnen", "bg_main/bg2/btn_nextc hidden|bg_main/bg1 hidden|bg_main/bg2/char_main hidden|xxxxx/box_ngonchan/ngon1 hidden")]
	[InlineData ("btn_showT", "bg_main nhacnen", "tayshow", "bg_main main_showtay", "main_showtay/tab_chan_0 hidden|main_showtay/box_tay hidden|main_showtay moved to (-0.63, -6.4, 0)|xxxxx moved to (1.12, -3.14, 0)|nhacnen destroyed")]
	[InlineData ("mong1 h1 m1 v1 d1 btn_replay", "bg_main nhac", "main2", "nhacnen", "bg_main destroyed|nhac destroyed")]
	public void each_next_button_does_its_branch (string lines, string carried, string level, string kept, string changes) {
		// Find returns the first active object of that name, and DontDestroyOnLoad marks that
		// object's root.
		foreach (string name in carried.Split (' ', StringSplitOptions.RemoveEmptyEntries)) UnityEngine.Object.DontDestroyOnLoad (GameObject.Find (name));
		string output = run (lines.Split (' '));
		// Only the end of a line is anchored, so "btn_nextshowD hidden" also matches
		// "bg_main/tab_main/btn_nextshowD hidden".
		Assert.All (changes.Split ('|', StringSplitOptions.RemoveEmptyEntries), line => Assert.Contains (line + "\n", output));
		// A null level means the lines are expected to load no level at all.
		Assert.Equal (level, Application.loadedLevelName);
		// Root names are compared in creation order, so "bg_main nhacnen" must list bg_main first.
		// A null kept skips this check.
		if (kept != null) Assert.Equal (kept.Split (' '), Resources.FindObjectsOfTypeAll<GameObject> ().Where (g => g.transform.parent == null).Select (g => g.name));
		// Every slot of all four arrays is expected to be null afterwards, even in rows that load
		// no level.
		Assert.All (controll.hinh_dang.Concat (controll.mau_sac).Concat (controll.hoa_van).Concat (controll.hat_dinh), Assert.Null);
	}

	[Fact]
	public void replay_waits_then_clears_and_loads_main2 () {
		// Kept, as the scenes before tayshow keep them.
		foreach (string name in new [] { "bg_main", "nhac", "main_showtay" }) UnityEngine.Object.DontDestroyOnLoad (GameObject.Find (name));
		Stopwatch watch = Stopwatch.StartNew ();
		// A root btn_replay, which has click_nextMain1 attached, was made earlier, so a bare
		// "btn_replay" would find that one. The path picks the replay child instead.
		run ("mong1", "h1", "m1", "v1", "d1", "main_showtay/btn_replay");
		// The stub's SendMessage runs a coroutine to its end and sleeps at each WaitForSeconds, so
		// the wait is included in the elapsed time.
		Assert.True (watch.ElapsedMilliseconds >= 200);
		Assert.Equal ("main2", Application.loadedLevelName);
		Assert.Equal (new [] { "nhacnen" }, Resources.FindObjectsOfTypeAll<GameObject> ().Where (g => g.transform.parent == null).Select (g => g.name));
		Assert.All (controll.hinh_dang.Concat (controll.mau_sac).Concat (controll.hoa_van).Concat (controll.hat_dinh), Assert.Null);
	}

	[Fact]
	public void an_accessory_cycles_from_min_to_max_and_wraps () {
		click_thaymain thaymain = GameObject.Find ("click_thaymain").GetComponent<click_thaymain> ();
		run ("click_thaymain", "click_thaymain");
		// Two clicks reach max 3, and the third click wraps to min 1.
		Assert.Equal (3, thaymain.dem);
		run ("click_thaymain");
		Assert.Equal (1, thaymain.dem);
		// "phukien" is a root, so it matches through the full == path case.
		Assert.True (on ("phukien") && on ("phukien/1"));
		Assert.False (on ("phukien/2") || on ("phukien/3"));
	}

	[Fact]
	public void an_accessory_panel_shows_its_own_child_and_the_arrows () {
		// Find returns the root vongchan, the one carrying thay_icon, because it was made first.
		run ("vongchan");
		Assert.True (on ("khung_icon") && on ("khung_icon/vongchan") && on ("khung_icon/trai") && on ("khung_icon/phai"));
		Assert.False (on ("khung_icon/nhan"));
		Assert.Equal (2, click_nextMain1.checkSTT);
	}

	[Fact]
	public void the_anklet_arrows_wrap_at_each_end () {
		run ("vongchan", "phai", "phai");
		// "vongchan/2" matches khung_icon/vongchan/2 through EndsWith.
		Assert.True (on ("vongchan/2") && !on ("vongchan/1"));
		run ("phai");
		Assert.True (on ("vongchan/1") && !on ("vongchan/2"));
		run ("trai");
		Assert.True (on ("vongchan/2") && !on ("vongchan/1"));
		run ("trai");
		Assert.True (on ("vongchan/1") && !on ("vongchan/2"));
	}

	[Fact]
	public void a_ring_toggles_and_hides_the_others_and_the_arrows () {
		// The static ring name has to be set before the click.
		thaydo.tennhan = "nhan2";
		run ("thaydo");
		Assert.True (on ("ngontay/nhan2"));
		Assert.False (on ("ngontay/nhan1") || on ("muiten1") || on ("muiten2"));
		run ("thaydo");
		Assert.False (on ("ngontay/nhan2"));
	}

	[Fact]
	public void more_opens_its_link_for_android () {
		string output = run ("more");
		string url = GameObject.Find ("more").GetComponent<more> ().URL;
		Assert.StartsWith ("http", url);
		// The stub prints "OpenURL " followed by the link, so the suffix must follow the URL
		// exactly.
		Assert.Equal ("OpenURL " + url + "&device=UNITY_ANDROID\n", output);
	}

	[Fact]
	public void chondovat_logs_its_int () {
		// step parses the third word as an int and sends it with the message.
		Assert.Equal ("3\n", run ("abc chondovat 3"));
	}
}
