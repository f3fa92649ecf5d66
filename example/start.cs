// The start: it does the engine's part. It lays out blank, named objects with the scripts of src/
// attached, sends Start, then reads typed lines to their end. "NAME" clicks the active object NAME
// ("a/b/c" picks one by its parents), "NAME METHOD [INT]" sends it that message; after each line
// one frame runs and what changed is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class start {
	static void Main () {
		layout ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			step (line);
		}
	}

	public static void layout () {
		GameObject vongchan = make ("vongchan");
		GameObject bg_main = make ("bg_main");
		// bg_main holds two bg2: FindChild ("bg2") gives the empty one, the one that picking a nail
		// hides; GameObject.Find ("bg2") gives the one made first, which holds the nails.
		GameObject nails = make ("bg2");
		make ("bg2", bg_main);
		nails.transform.parent = bg_main.transform;
		GameObject bg1 = make ("bg1", bg_main, false);
		make ("1", make ("sao", bg1));
		foreach (string group in new [] { "mong h", "maumong m", "hoavan v" }) {
			string[] g = group.Split (' ');
			GameObject box = make ("box", make (g [0], bg1));
			for (int i = 1; i <= 2; i++) make (g [1] + i, box).AddComponent<click_thay> ();
		}
		GameObject dinh = make ("dinh", bg1), hien_dinh = make ("hien_dinh", bg1, false);
		for (int i = 1; i <= 2; i++) make ("d" + i, dinh).AddComponent<click_thayDinh> ().hien = hien_dinh;
		GameObject ngonchan_main = layers (make ("ngonchan_main", bg1));
		make ("btn_nextshowD", make ("tab_main", bg_main, false)).AddComponent<click_nextMain1> ();

		GameObject box_ngonchan = make ("box_ngonchan", make ("char_main", nails));
		for (int i = 0; i < 10; i++) nail ("mong" + (i + 1), i, box_ngonchan);
		make ("btn_nextc", nails, false).AddComponent<click_nextMain1> ();
		GameObject bg_3 = make ("bg_3", nails, false);
		make ("box_vongchan", bg_3);
		make ("box_depchan", bg_3);
		GameObject hand = make ("box_ngonchan", make ("xxxxx", nails));
		for (int i = 0; i < 5; i++) nail ("ngon" + (i + 1), i, hand);

		make ("souclick").AddComponent<AudioSource> ();
		controll total = make ("total").AddComponent<controll> ();
		total.ngonchan_main = ngonchan_main;
		total.ngon_be = box_ngonchan;
		make ("gmCheck").AddComponent<gmCheck> ();
		make ("apply_allChan").AddComponent<apply_allChan> ();
		make ("click_linhtinhchan").AddComponent<click_linhtinhchan> ();
		make ("more").AddComponent<more> ();
		make ("abc").AddComponent<abc> ();
		make ("xetnutback").AddComponent<xetnutback> ();

		click_thaymain thaymain = make ("click_thaymain").AddComponent<click_thaymain> ();
		thaymain.min = 1;
		thaymain.max = 3;
		thaymain.hien = make ("phukien", null, false);
		for (int i = 1; i <= 3; i++) make (i.ToString (), thaymain.hien);
		thay_icon icon = vongchan.AddComponent<thay_icon> ();
		icon.max = 2;
		icon.hien = make ("khung_icon", null, false);
		GameObject rings = make ("vongchan", icon.hien);
		make ("1", rings);
		make ("2", rings);
		make ("trai", icon.hien).AddComponent<click_traiphai> ();
		make ("phai", icon.hien).AddComponent<click_traiphai> ();
		make ("nhan", icon.hien);

		thaydo thaydo = make ("thaydo").AddComponent<thaydo> ();
		thaydo.ngontay = make ("ngontay");
		make ("nhan1", thaydo.ngontay, false);
		make ("nhan2", thaydo.ngontay, false);
		GameObject muiten_main = make ("muiten_main");
		make ("muiten1", muiten_main);
		make ("muiten2", muiten_main);

		foreach (string button in new [] { "btn_play", "tay", "chan", "next_tay", "btn_showT", "btn_replay" }) make (button).AddComponent<click_nextMain1> ();
		GameObject main_showtay = make ("main_showtay");
		make ("tab_chan_0", main_showtay);
		make ("box_tay", main_showtay);
		make ("btn_replay", main_showtay).AddComponent<replay> ();
		make ("nhac");
		make ("nhacnen");

		foreach (GameObject g in Resources.FindObjectsOfTypeAll<GameObject> ()) send (g, "Start");
	}

	// One typed line, then one frame, then what changed.
	public static void step (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		GameObject target = GameObject.Find (words [0]);
		if (target == null) {
			Console.WriteLine (words [0] + " is unknown or not active");
			return;
		}
		Dictionary<GameObject, string> before = Resources.FindObjectsOfTypeAll<GameObject> ().ToDictionary (g => g, look);
		string level = Application.loadedLevelName;
		send (target, words.Length == 1 ? "OnMouseDown" : words [1], words.Length > 2 ? words [2] : null);
		foreach (GameObject g in Resources.FindObjectsOfTypeAll<GameObject> ().Where (g => g.activeInHierarchy)) send (g, "Update");

		GameObject[] now = Resources.FindObjectsOfTypeAll<GameObject> ();
		foreach (KeyValuePair<GameObject, string> was in before) {
			if (!now.Contains (was.Key)) {
				if (was.Key.transform.parent == null) Console.WriteLine (path (was.Key.transform) + " destroyed");
				continue;
			}
			string[] a = was.Value.Split ('|'), b = look (was.Key).Split ('|');
			if (a [0] != b [0]) Console.WriteLine (path (was.Key.transform) + (b [0] == "True" ? " shown" : " hidden"));
			if (a [1] != b [1]) Console.WriteLine (path (was.Key.transform) + " scaled to " + b [1]);
			if (a [2] != b [2]) Console.WriteLine (path (was.Key.transform) + " moved to " + b [2]);
			if (a [3] != b [3]) Console.WriteLine (path (was.Key.transform) + " turned to " + b [3]);
		}
		if (Application.loadedLevelName != level) Console.WriteLine ("level " + Application.loadedLevelName + " loaded");
	}

	// An exception from a script is printed, as the engine's console would, and the run goes on.
	static void send (GameObject g, string method, string value = null) {
		try {
			if (value == null) g.SendMessage (method);
			else g.SendMessage (method, int.Parse (value));
		} catch (Exception e) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (" + g.name + "." + method + ")");
		}
	}

	static string look (GameObject g) {
		return g.activeSelf + "|" + g.transform.localScale + "|" + g.transform.localPosition + "|" + g.transform.eulerAngles;
	}

	static string path (Transform t) {
		return t.parent == null ? t.name : path (t.parent) + "/" + t.name;
	}

	static GameObject make (string name, GameObject parent = null, bool active = true) {
		GameObject g = new GameObject (name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive (active);
		return g;
	}

	// A nail: its Collider2D, its index and the layers that controll shows and hides.
	static void nail (string name, int index, GameObject box) {
		GameObject g = layers (make (name, box));
		g.AddComponent<Collider2D> ();
		g.AddComponent<click_ngonchan> ().indexNum = index;
	}

	// Two shapes, each with two colours ("maumong") and two patterns ("hoavan"), and two studs ("hatdinh").
	static GameObject layers (GameObject nail) {
		for (int i = 1; i <= 2; i++) {
			GameObject shape = make ("h" + i, nail, false);
			GameObject colours = make ("maumong", shape), patterns = make ("hoavan", shape);
			for (int j = 1; j <= 2; j++) {
				make ("m" + j, colours, false);
				make ("v" + j, patterns, false);
			}
		}
		GameObject studs = make ("hatdinh", nail);
		for (int j = 1; j <= 2; j++) make ("d" + j, studs, false);
		return nail;
	}
}
