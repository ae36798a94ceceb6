// One test for each thing the map does, through the scene as the start builds it, then the
// branches those rest on. Screen points are mouse pixels, y up from the bottom of the 1280x1024 screen.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RohstoffkarteTests {
	static readonly Color Orange = new Color(1.0F, 0.27F, 0.0F, 0.5F);
	// Buttons of the side menu and grid cells (column 0) of Fichte, Bernstein and Eichhase.
	const string Rohstoffe = "click 1170 999", Anderes = "click 1170 954", Edelsteine = "click 1170 924", Kraeuter = "click 1170 894";
	const string Fichte = "click 1120 605", Bernstein = "click 1120 767", Eichhase = "click 1120 740";
	const string SucheAnderes = "click 1170 218", SucheEdelsteine = "click 1170 353", SucheKraeuter = "click 1170 407";
	const string Nordwald = "click 480 672", Suedmark = "click 480 352";

	/// <summary>
	/// Laden clears the scene and Application.quitting before each run, so every test starts from
	/// the same freshly loaded scene.
	/// </summary>
	static void Zeilen(params string[] zeilen)
	{
		Programm.Laden();
		foreach(string zeile in zeilen)
		{
			Programm.Zeile(zeile);
		}
	}

	static Color Farbe(string gebiet)
	{
		return GameObject.Find(gebiet).renderer.material.color;
	}

	static GameObject Auswahl()
	{
		return Camera.main.GetComponent<Click>().aktuellesGebiet;
	}

	static bool Gezeichnet(string text)
	{
		return GUI.drawn.Any(d => d.Contains(text));
	}

	/// <summary>How many names the open grid shows, 0 without one.</summary>
	static int Felder()
	{
		string grid = GUI.drawn.FirstOrDefault(d => d.StartsWith("SelectionGrid"));
		return grid == null ? 0 : grid.Split(": ")[1].Split(", ").Length;
	}

	[Fact]
	public void LadenBeschriftetDrehtUndVerbindetJedesGebiet()
	{
		Zeilen();
		foreach(GameObject gebiet in GameObject.FindGameObjectsWithTag("Gebiet"))
		{
			TextMesh text = GameObject.Find(gebiet.name + "/3D-Text").GetComponent<TextMesh>();
			Assert.Equal(gebiet.name, text.text);
			Assert.Equal(Color.black, text.renderer.material.color);
			Assert.Equal(new Vector3(90, 0, 0), gebiet.transform.eulerAngles);
			// The lines are the LineRenderers among the region's children; their end points must
			// follow the order of the region's Nachbarn.
			LineRenderer[] linien = GameObject.scene.Where(g => g.transform.parent == gebiet.transform).Select(g => g.GetComponent<LineRenderer>()).Where(l => l != null).ToArray();
			Assert.Equal(gebiet.GetComponent<GebietConnection>().Nachbarn.Select(n => n.transform.position), linien.Select(l => l.positions[1]));
			Assert.All(linien, l => Assert.Equal((gebiet.transform.position, gebiet.layer), (l.positions[0], l.gameObject.layer)));
		}
	}

	[Fact]
	public void KlickWaehltGebietRotUndMachtDasVorigeWeiss()
	{
		// With the camera at (0, 20, 0) and 20 pixels a unit, (480, 672) casts to x = (480 − 640)
		// / 20 = −8, z = (672 − 512) / 20 = 8, Nordwald's centre; (480, 352) gives z = −8,
		// Suedmark.
		Zeilen(Nordwald, Suedmark);
		Assert.Equal("Suedmark", Auswahl().name);
		Assert.Equal(Color.red, Farbe("Suedmark"));
		Assert.Equal(Color.white, Farbe("Nordwald"));
	}

	[Fact]
	public void KlickAufMenueLeereFlaecheVerborgeneEbeneOderKarteWaehltNichts()
	{
		// Ostheide reaches under the side menu; the cave on layer 10 lies under empty ground of layer 9.
		Zeilen("click 1100 672", "click 640 200", "click 640 512", "key M", Nordwald);
		Assert.Null(Auswahl());
	}

	[Fact]
	public void RessourcenStehenLinksAbY13OhneUndAbY558MitKarte()
	{
		Zeilen(Nordwald);
		string[] namen = {"Fichte", "Haselnuss", "Wolfsfell", "Bernstein", "Eichhase", "Pantherpilz"};
		for(int i = 0; i < namen.Length; i++)
		{
			// Each row is 27 pixels below the last, so Bernstein, the fourth, sits at 13 + 27 × 3
			// = 94; with the map open the list starts at 558, 3 below the map's bottom edge at 10
			// + 545.
			Assert.Contains("Box (10, " + (13 + 27 * i) + ", 150x25) \"  " + namen[i] + "\" image " + namen[i], GUI.drawn);
		}
		Programm.Zeile("key M");
		Assert.Contains("Box (10, 558, 150x25) \"  Fichte\" image Fichte", GUI.drawn);
	}

	[Fact]
	public void MZeigtUndVerbirgtDieKarteUndDasQuadratSchliesstSie()
	{
		Zeilen(Nordwald, "key M");
		Assert.Contains("Box (10, 10, 485x545) \"\" image Map Nordwald", GUI.drawn);
		Programm.Zeile("key M");
		Assert.False(Gezeichnet("485x545"));
		Programm.Zeile("key M");
		// This click becomes GUI point (476, 28), in the map's top right corner.
		Programm.Zeile("click 476 996");
		Assert.False(Gezeichnet("485x545"));
	}

	[Fact]
	public void RohstoffmenueOeffnetUndSchliesstSeineListen()
	{
		Zeilen(Rohstoffe, Anderes);
		Assert.Equal(46, Felder());
		Programm.Zeile(Anderes);
		Assert.Equal(0, Felder());
		Programm.Zeile(Edelsteine);
		Assert.Equal(36, Felder());
		Programm.Zeile(Kraeuter);
		Assert.Equal(31, Felder());
		Programm.Zeile(Rohstoffe);
		Assert.False(Gezeichnet("Anderes"));
		// A width stored in the scene from another screen must not move the menu off the live edge.
		Programm.Laden();
		// Awake and Start run a second time here, after the stored width is changed; the menu must
		// still sit at 1280 − 210 = 1070.
		Camera.main.GetComponent<Gui>().ScreenXSize = 1024;
		PlayerLoop.Load();
		Programm.Zeile(Rohstoffe);
		Assert.True(Gezeichnet("(1070, 10, 200x30) \"Rohstoffe an/aus\""));
		Assert.True(Gezeichnet("Anderes"));
	}

	[Fact]
	public void ListenwechselLoeschtDieAuswahl()
	{
		Zeilen(Rohstoffe, Anderes, Fichte, Edelsteine);
		// After the list changes, the grid is drawn with no cell selected and the search button is
		// not shown.
		Assert.True(Gezeichnet("200x486) 2 columns, selected -1:"));
		Assert.False(Gezeichnet("Suche nach Rohstoff"));
	}

	[Fact]
	public void SucheFaerbtTrefferOrangeUndListetSie()
	{
		Zeilen(Rohstoffe, Kraeuter, Eichhase, SucheKraeuter);
		// Eichhase grows in Nordwald and Ostheide but not in Suedmark; the hit list steps down 28
		// pixels a name.
		Assert.Equal(new[] {Orange, Orange, Color.white}, new[] {Farbe("Nordwald"), Farbe("Ostheide"), Farbe("Suedmark")});
		Assert.Contains("Box (760, 10, 300x25) \"Nordwald\"", GUI.drawn);
		Assert.Contains("Box (760, 38, 300x25) \"Ostheide\"", GUI.drawn);
	}

	[Fact]
	public void SuchtrefferBleibenOrangeBisNeueSucheOderMenueSchliessen()
	{
		// (800, 352) casts to (8, −8), Seeland, so Nordwald is chosen and then let go again while
		// it is a Fichte hit.
		Zeilen(Rohstoffe, Anderes, Fichte, SucheAnderes, Nordwald, "click 800 352");
		Assert.Equal(Orange, Farbe("Nordwald"));
		Programm.Zeile(Edelsteine);
		Programm.Zeile(Bernstein);
		Programm.Zeile(SucheEdelsteine);
		Assert.Equal(new[] {Orange, Color.white, Orange}, new[] {Farbe("Nordwald"), Farbe("Ostheide"), Farbe("Seeland")});
		Programm.Zeile(Rohstoffe);
		// Closing the menu drops the orange but leaves the chosen Seeland red.
		Assert.Equal(new[] {Color.white, Color.red}, new[] {Farbe("Nordwald"), Farbe("Seeland")});
		Assert.False(Gezeichnet("\"Seeland\""));
	}

	[Fact]
	public void PfeiltasteVerschiebtDieKameraSofort()
	{
		Zeilen("key UpArrow", "key RightArrow", "key DownArrow", "key DownArrow", "key LeftArrow", "key LeftArrow");
		// One step is 4 units on x and 2 on z: right once and left twice give −4, up once and down
		// twice give −2.
		Assert.Equal(new Vector3(-4, 20, -2), Camera.main.transform.position);
	}

	[Fact]
	public void GehaltenePfeiltasteWiederholtNach08DannAlle02Sekunden()
	{
		Zeilen("hold UpArrow 1.4", "hold DownArrow 1", "hold LeftArrow 1.4", "hold RightArrow 1");
		// Each 1.4-second hold moves two steps more than the 1-second one in the other direction,
		// so z ends at 2 × 2 = 4 and x at −2 × 4 = −8.
		Assert.Equal(new Vector3(-8, 20, 4), Camera.main.transform.position);
	}

	[Fact]
	public void GleichZeigtEbene10UndMinusEbene9()
	{
		Zeilen("key Equals", Nordwald);
		Assert.Equal("Zwergenmine", Auswahl().name);
		Programm.Zeile("key Minus");
		Programm.Zeile(Nordwald);
		Assert.Equal("Nordwald", Auswahl().name);
		// 3 << 9 masks layers 9 and 10; only layer 9 may remain shown.
		Assert.Equal(1 << 9, Camera.main.cullingMask & (3 << 9));
	}

	[Fact]
	public void BeendenBeendetDasProgramm()
	{
		Console.SetOut(new StringWriter());
		// (1170, 29) becomes GUI point (1170, 995); once it quits, Main tests Application.quitting
		// before reading the next line, so the Nordwald click never runs.
		Console.SetIn(new StringReader("click 1170 29\n" + Nordwald + "\n"));
		Programm.Main();
		Assert.True(Application.quitting);
		Assert.Null(Auswahl());
	}
}
