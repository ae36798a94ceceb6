// The start: does the host's part that the Unity engine would (see stubs/UnityEngine). It builds the
// scene the scripts expect, loads it, then reads typed lines and prints what the screen shows after each.
using System;
using System.Text;
using UnityEngine;

public static class Programm {
	const float Zeitschritt = 0.02f;
	static Vector3 maus;

	public static void Main()
	{
		Laden();
		Console.Write(Bildschirm());
		string zeile;
		while(!Application.quitting && (zeile = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + zeile);
			Zeile(zeile);
			Console.Write(Bildschirm());
		}
	}

	/// <summary>Builds the scene, loads it and runs its first frame.</summary>
	public static void Laden()
	{
		GameObject.scene.Clear();
		Application.quitting = false;
		maus = new Vector3(0, 0, 0);
		// Gui and Suche read the screen size in their field initialisers.
		Screen.width = 1280;
		Screen.height = 1024;
		GameObject kamera = new GameObject("Main Camera");
		kamera.tag = "MainCamera";
		kamera.transform.position = new Vector3(0, 20, 0);
		kamera.AddComponent<Camera>().cullingMask = ~(1 << 10);
		kamera.AddComponent<Click>();
		kamera.AddComponent<Suche>();
		kamera.AddComponent<Gui>();
		kamera.AddComponent<KameraMovement>();
		KameraRessourcenBilder bilder = kamera.AddComponent<KameraRessourcenBilder>();
		bilder.Anderes = Bilder(typeof(AnderesEnum));
		bilder.Edelsteine = Bilder(typeof(EdelsteineEnum));
		bilder.KraeuterPilze = Bilder(typeof(KraeuterPilzeEnum));

		GameObject nordwald = NeuesGebiet("Nordwald", 9, -8, 0, 8, new[] {AnderesEnum.Fichte, AnderesEnum.Haselnuss, AnderesEnum.Wolfsfell}, new[] {EdelsteineEnum.Bernstein}, new[] {KraeuterPilzeEnum.Eichhase, KraeuterPilzeEnum.Pantherpilz});
		GameObject ostheide = NeuesGebiet("Ostheide", 9, 20, 0, 8, new[] {AnderesEnum.Flachs, AnderesEnum.Baumwolle, AnderesEnum.Fichte}, new EdelsteineEnum[0], new[] {KraeuterPilzeEnum.Johanniskraut, KraeuterPilzeEnum.Eichhase});
		GameObject suedmark = NeuesGebiet("Suedmark", 9, -8, 0, -8, new[] {AnderesEnum.Kupfer, AnderesEnum.Eisen, AnderesEnum.Lehm}, new[] {EdelsteineEnum.Amethyst}, new[] {KraeuterPilzeEnum.Aloe});
		GameObject seeland = NeuesGebiet("Seeland", 9, 8, 0, -8, new[] {AnderesEnum.Sand, AnderesEnum.Ton, AnderesEnum.Haselnuss}, new[] {EdelsteineEnum.Bernstein, EdelsteineEnum.Koralle}, new KraeuterPilzeEnum[0]);
		// Layer 10 lies below: the mine under Nordwald, the cave under empty ground of layer 9.
		GameObject mine = NeuesGebiet("Zwergenmine", 10, -8, -1, 8, new[] {AnderesEnum.Eisen, AnderesEnum.Mithral, AnderesEnum.Gold}, new[] {EdelsteineEnum.Diamant, EdelsteineEnum.Rubin}, new KraeuterPilzeEnum[0]);
		GameObject hoehle = NeuesGebiet("Kristallhoehle", 10, 0, -1, 0, new[] {AnderesEnum.Silber}, new[] {EdelsteineEnum.Bergkristall, EdelsteineEnum.Amethyst, EdelsteineEnum.Diamant}, new[] {KraeuterPilzeEnum.Nebelkappe});
		nordwald.GetComponent<GebietConnection>().Nachbarn = new[] {ostheide, suedmark};
		ostheide.GetComponent<GebietConnection>().Nachbarn = new[] {nordwald, seeland};
		suedmark.GetComponent<GebietConnection>().Nachbarn = new[] {seeland};
		mine.GetComponent<GebietConnection>().Nachbarn = new[] {hoehle};

		PlayerLoop.Load();
		Frames(1, false, KeyCode.None);
	}

	/// <summary>Blank placeholder icons named after the enum's members, in enum order.</summary>
	static Texture2D[] Bilder(Type aufzaehlung)
	{
		return Array.ConvertAll(Enum.GetNames(aufzaehlung), name => new Texture2D(32, 32) { name = name });
	}

	static GameObject NeuesGebiet(string name, int ebene, float x, float y, float z, AnderesEnum[] anderes, EdelsteineEnum[] edelsteine, KraeuterPilzeEnum[] kraeuterPilze)
	{
		GameObject gebiet = new GameObject(name);
		gebiet.tag = "Gebiet";
		gebiet.layer = ebene;
		gebiet.transform.position = new Vector3(x, y, z);
		gebiet.transform.localScale = new Vector3(8, 1, 6);
		gebiet.AddComponent<Renderer>();
		gebiet.AddComponent<BoxCollider>();
		Gebiet daten = gebiet.AddComponent<Gebiet>();
		daten.Anderes = anderes;
		daten.Edelsteine = edelsteine;
		daten.KraeuterPilze = kraeuterPilze;
		daten.Map = new Texture2D(485, 545) { name = "Map " + name };
		gebiet.AddComponent<GebietConnection>().Nachbarn = new GameObject[0];
		gebiet.AddComponent<GebietName>();
		GameObject text = new GameObject("3D-Text");
		text.transform.parent = gebiet.transform;
		text.transform.position = gebiet.transform.position;
		text.layer = ebene;
		text.AddComponent<TextMesh>();
		text.AddComponent<Renderer>();
		return gebiet;
	}

	/// <summary>
	/// Runs one typed line: "click X Y" (screen pixels, y up from the bottom), "key NAME", "hold NAME
	/// SECONDS" or "wait SECONDS"; NAME is a KeyCode: UpArrow, DownArrow, LeftArrow, RightArrow, M, Equals, Minus.
	/// A click or a key press is followed by one frame with the button or key let go.
	/// </summary>
	public static void Zeile(string zeile)
	{
		string[] w = zeile.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch(w[0])
			{
				case "click":
					maus = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
					Frames(1, true, KeyCode.None);
					Frames(1, false, KeyCode.None);
					break;
				case "key":
					Frames(1, false, Enum.Parse<KeyCode>(w[1]));
					Frames(1, false, KeyCode.None);
					break;
				case "hold":
					Frames((int)Math.Round(float.Parse(w[2]) / Zeitschritt), false, Enum.Parse<KeyCode>(w[1]));
					break;
				case "wait":
					Frames((int)Math.Round(float.Parse(w[1]) / Zeitschritt), false, KeyCode.None);
					break;
				default:
					throw new FormatException();
			}
		}
		catch(Exception e) when(e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("not understood: " + zeile);
		}
	}

	/// <summary>The click and the key's press fall on the first frame; the key is held in each.</summary>
	static void Frames(int anzahl, bool klick, KeyCode taste)
	{
		for(int i = 0; i < anzahl && !Application.quitting; i++)
		{
			PlayerLoop.Frame(Zeitschritt, maus, klick && i == 0, i == 0 ? taste : KeyCode.None, taste);
		}
	}

	/// <summary>What GUI drew in the last frame, the camera, and each region and line on a shown layer.</summary>
	public static string Bildschirm()
	{
		StringBuilder s = new StringBuilder();
		foreach(string gezeichnet in GUI.drawn)
		{
			s.AppendLine("GUI " + gezeichnet);
		}
		Camera kamera = Camera.main;
		s.AppendLine("camera at " + kamera.transform.position + ", showing layer " + ((kamera.cullingMask & (1 << 9)) != 0 ? "9" : "10"));
		foreach(GameObject g in GameObject.scene)
		{
			if((kamera.cullingMask & (1 << g.layer)) == 0)
			{
				continue;
			}
			if(g.tag == "Gebiet")
			{
				TextMesh text = GameObject.Find(g.name + "/3D-Text").GetComponent<TextMesh>();
				s.AppendLine("region " + g.name + " " + g.renderer.material.color + ", turned " + g.transform.eulerAngles + ", label \"" + text.text + "\" " + text.renderer.material.color + ", click at " + Punkt(g.transform.position));
			}
			LineRenderer linie = g.GetComponent<LineRenderer>();
			if(linie != null)
			{
				s.AppendLine("line from " + g.transform.parent.gameObject.name + " " + Punkt(linie.positions[0]) + " to " + Punkt(linie.positions[1]));
			}
		}
		if(Application.quitting)
		{
			s.AppendLine("Application.Quit: the program ends");
		}
		return s.ToString();
	}

	static string Punkt(Vector3 welt)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(welt);
		return "(" + p.x + ", " + p.y + ")";
	}
}
