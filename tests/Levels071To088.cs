using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level071Test {
	[Fact]
	public void SwappingOwlsIntoFourLinesOfTwelveOpensExit()
	{
		Level071Controller c = Level<Level071Controller>(71);
		c.magicAudio = Obj("magic");
		c.desk = Obj("desk", 0, 0, 2);
		c.arrOwns = new GameObject[7];
		GameObject[] cols = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			c.arrOwns[i] = Obj("owl_" + (i + 1), i - 3, 1.5f);
			c.arrOwns[i].AddComponent<DragListener>();
			c.arrOwns[i].AddComponent<Level071Owl>();
			cols[i] = Obj("col" + (i + 1), i - 3, 1.5f, 1);
			cols[i].AddComponent<Level071Collider>();
		}
		c.col1 = cols[0]; c.col2 = cols[1]; c.col3 = cols[2]; c.col4 = cols[3];
		c.col5 = cols[4]; c.col6 = cols[5]; c.col7 = cols[6];
		Step(1.1f);
		for (int s = 0; s < 7; s++) {
			GameObject a = c.arrOwns[s];
			GameObject b = c.arrOwns.First(o => Math.Abs(o.transform.position.x - (s - 3)) < 0.01f);
			if (a != b) {
				Drag(a.transform.position, b.transform.position, false);
				Meet(a, b);
				Up();
				Step(0.6f);
			}
		}
		for (int i = 0; i < 7; i++) {
			Meet(c.arrOwns[i], cols[(int)Math.Round(c.arrOwns[i].transform.position.x) + 3]);
		}
		Tap(c.arrOwns[0]);
		Step(0.6f);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, cols.Select(o => o.GetComponent<Level071Collider>().own));
		Assert.True(c.magicAudio.GetComponent<AudioSource>().isPlaying);
		Step(4.5f);
		Assert.Equal(-5, c.desk.transform.position.x);
		Assert.True(ExitOpen);
	}
}

public class Level072Test {
	[Fact]
	public void OpeningExitSlidesBoxAway()
	{
		Level072Controller c = Level<Level072Controller>(72);
		c.box = Obj("box", 1, 0);
		c.magicAudio = Obj("magic");
		Step();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		Step(1);
		Assert.True(c.magicAudio.GetComponent<AudioSource>().isPlaying);
		Step(0.5f);
		Assert.Equal(-4, c.box.transform.position.x);
	}
}

public class Level073Test {
	[Fact]
	public void StoneBreaksWindowsAndWindowColliderOpensExit()
	{
		Level073Controller c = Level<Level073Controller>(73);
		c.glassAudio = Obj("glassAudio");
		c.glass = Off(Obj("glass"));
		c.windowCollider = Off(Obj("windowCollider"));
		c.help1 = Obj("help1");
		c.help2 = Off(Obj("help2"));
		c.help3 = Off(Obj("help3"));
		GameObject w = Obj("window", -1, 1.5f), w2 = Obj("window2", 1, 1.5f);
		GameObject stone = Item("stone", -2, 0, "stoneToWindow", w, w2);
		stone.AddComponent<StounLevel073>();
		Step();
		Pick(stone);
		Assert.True(c.help2.activeSelf);
		Use(stone, w);
		Step(1);
		Assert.False(w.activeSelf);
		Assert.Equal(new Vector3(-1, -0.2f, 0), GameObject.Find("glass(Clone)").transform.position);
		Use(stone, w2);
		Assert.True(c.windowCollider.activeSelf);
		Assert.True(c.help3.activeSelf);
		Assert.False(c.help2.activeSelf);
		c.openDoor();
		Step(1);
		Assert.True(ExitOpen);
	}
}

public class Level074Test {
	[Fact]
	public void PicksHeldOpenLetLidTurnAndOpenExit()
	{
		Level074Controller c = Level<Level074Controller>(74);
		c.minigame = Off(Obj("minigame", 0, 0, 0, null, false));
		GameObject lid = Obj("lid", -2, 1, 0, c.minigame), o1 = Obj("otmichka1", 1, 0.5f, 0, c.minigame), o2 = Obj("otmichka2", 2, 0.5f, 0, c.minigame);
		Level074Rotate rotate = lid.AddComponent<Level074Rotate>();
		rotate.otmichka1 = o1;
		rotate.otmichka2 = o2;
		rotate.toolboxAudio = Obj("toolboxAudio");
		o1.AddComponent<DragListener>();
		o2.AddComponent<DragListener>().isTouch = false;
		o2.GetComponent<SpriteRenderer>().enabled = false;
		o1.AddComponent<Level074Otmichka>();
		o2.AddComponent<Level074Otmichka>();
		GameObject box = Obj("toolbox", -2, -1);
		GameObject key = Item("key", -3, 1, "showMinigame", box), pick = Item("pick", 3, 1.5f, "clickToOtmichki", o2);
		Step();
		Pick(key, pick);
		Use(key, box);
		Step();
		Use(pick, o2);
		Assert.False(pick.activeSelf);
		Assert.True(o2.GetComponent<DragListener>().isTouch);
		Drag(o1.transform.position, new Vector3(1, 0.7f, 0));
		Drag(o2.transform.position, new Vector3(2, 0.3f, 0));
		Drag(new Vector3(-1.6f, 1, 0), new Vector3(-2, 1.4f, 0));
		Assert.True(rotate.isOpened);
		Assert.Equal(90, lid.transform.eulerAngles.z, 0);
		Step(3);
		Assert.True(ExitOpen);
	}
}

public class Level075Test {
	static GameObject Ferz(string name, float x)
	{
		GameObject f = Off(Obj(name, x, 1.5f, -1));
		f.AddComponent<DragListener>();
		f.AddComponent<Level075Ferz>();
		Off(Obj("ferz_col", x, 1.5f, 0, f)).AddComponent<Level075FerzCollider>().ferz = f;
		Off(Obj("colliders", x, 1.5f, 0, f)).AddComponent<Level075Colliders>().ferz = f;
		return f;
	}

	static void Place(GameObject f, GameObject cell, GameObject conflict = null)
	{
		Drag(f.transform.position, cell.transform.position, false);
		Meet(f.transform.FindChild("ferz_col").gameObject, cell);
		Up();
		if (conflict != null) {
			Meet(conflict.transform.FindChild("ferz_col").gameObject, f.transform.FindChild("colliders").gameObject);
		}
		Step(0.5f);
	}

	static Level075Controller Build()
	{
		Level075Controller c = Level<Level075Controller>(75);
		c.desk = Off(Obj("desk", 0, 0, 1, null, false));
		c.stol = Obj("stol");
		c.tablichka = Obj("tablichka");
		c.magicAudio = Obj("magic");
		c.errorAudio = Obj("error");
		c.breakAudio = Obj("break");
		c.fireworks = Off(Obj("fireworks"));
		c.arrFerz = new[] { Ferz("ferz1", -3), Ferz("ferz2", -2) };
		Step();
		c.showMiniGame();
		Step();
		return c;
	}

	[Fact]
	public void QueensPlacedWithoutConflictOpenExit()
	{
		Level075Controller c = Build();
		Place(c.arrFerz[0], Obj("cell1", 0, 0.5f, 1));
		Place(c.arrFerz[1], Obj("cell2", 1, -0.5f, 1));
		Assert.True(c.fireworks.activeSelf);
		Step(3);
		Assert.Equal(5, c.desk.transform.position.x);
		Step(1);
		Assert.True(ExitOpen);
	}

	[Fact]
	public void QueenInConflictGoesBack()
	{
		Level075Controller c = Build();
		Place(c.arrFerz[0], Obj("cell1", 0, 0.5f, 1));
		Place(c.arrFerz[1], Obj("cell2", 1, 0.5f, 1), c.arrFerz[0]);
		Assert.True(c.errorAudio.GetComponent<AudioSource>().isPlaying);
		Step(1.5f);
		Assert.Equal(-2, c.arrFerz[1].transform.position.x);
		Assert.False(c.fireworks.activeSelf);
	}
}

public class Level076Test {
	[Fact]
	public void DrumTurnsAndSlidesAwayWithArrowWhenExitOpens()
	{
		Level076Controller c = Level<Level076Controller>(76);
		c.baraban = Obj("baraban", 0, 1);
		c.baraban.AddComponent<Level076Baraban>();
		c.strelka = Obj("strelka", 0, 2);
		c.magicAudio = Obj("magic");
		Step();
		Drag(new Vector3(0.4f, 1, 0), new Vector3(0, 1.4f, 0));
		Assert.Equal(90, c.baraban.transform.eulerAngles.z, 0);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		Step(1);
		Assert.Equal(c.baraban.transform, c.strelka.transform.parent);
		Step(1.2f);
		Assert.Equal(-4, c.baraban.transform.position.x);
		Assert.Equal(-4, c.strelka.transform.position.x, 3);
	}
}
