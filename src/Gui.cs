/*
 * Draws the side panel, the resource menus, the optional map image and the current area's resource
 * list with IMGUI. Awake fills the three name arrays from the enums, in the order the selection
 * grids show them. A grid index plus the enum's base (0, 50, 100) is passed to Suche.suche. Click
 * reads laenge, abstand and displayMap to keep clicks off the panel and the map. Suche reads
 * showMenu1 to drop results when the menu closes.
 */
using UnityEngine;

public class Gui : MonoBehaviour {

	public GUISkin skin;
	public GUISkin selectionGrid;
	public int ScreenXSize = Screen.width;
	public int ScreenYSize = Screen.height;
	public int laenge = 200;
	public int hoehe = 30;
	public int abstand = 10;
	
	public Texture2D map;
	
	Click clickref;
	Suche suchref;
	
	public bool displayMap;
	
	string[] Menu1;
	public bool showMenu1;
	bool showMenu2a;
	bool showMenu2b;
	bool showMenu2c;

	public string[] Anderes;
	public string[] Edelsteine;
	public string[] KraeuterPilze;
	int selGridInt = -1;
	int marge;
	
	void Awake()
	{
		ScreenXSize = Screen.width;
		clickref = gameObject.GetComponent(typeof(Click)) as Click;
		suchref = gameObject.GetComponent(typeof(Suche)) as Suche;
		Menu1 = new string[3] {"Anderes", "Edelsteine", "Kraeuter und Pilze"};
		// Sizes equal the enum counts: 46, 36 and 31 entries.
		Anderes = new string[46];
		Edelsteine = new string[36];
		KraeuterPilze = new string[31];
		for(int i = 0; i <= 45; i++)
		{
			Anderes[i] = ((AnderesEnum) i).ToString();
		}
		// Enum values 50–85 land at indices 0–35, so a grid index equals the value minus 50.
		for(int j = 50; j <= 85; j++)
		{
			Edelsteine[j-50] = ((EdelsteineEnum) j).ToString();
		}
		for(int k = 100; k <= 130; k++)
		{
			KraeuterPilze[k-100] = ((KraeuterPilzeEnum) k).ToString();
		}
	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.M))
		{
			if(!displayMap){
				displayMap = true;
			}
			else{
				displayMap = false;
			}
		}
		// The hit box is GUI y 20–35, x 468–484, near the map box's top-right corner. Mouse y is
		// flipped because it counts from the bottom.
		if(Input.GetMouseButtonDown(0) && displayMap)
		{
			if(Input.mousePosition.x >= 468 && Input.mousePosition.x <= 484 && Input.mousePosition.y >= Screen.height - 35 && Input.mousePosition.y <= Screen.height - 20){
				displayMap = false;
			}
		}
	}
	
	/// <summary>
	/// Called by Click right after it sets aktuellesGebiet, so that field is not null here. An area
	/// without a Gebiet component keeps the previous map.
	/// </summary>
	public void Gebiet()
	{
		Gebiet GebietScript = clickref.aktuellesGebiet.GetComponent(typeof(Gebiet)) as Gebiet;
		if(GebietScript != null)
		{
			map = GebietScript.Map;
		}
		else {
			Debug.Log ("Aktuelles Gebiet hat kein Gebietscript angehaengt!");
		}
	}

	void OnGUI () 
	{
		GUI.skin = skin;
		if(displayMap)
		{
			GUI.Box(new Rect(10, 10, 485, 545), new GUIContent(string.Empty, map));
		}
		if(clickref.aktuellesGebiet != null)
		{
			Gebiet GebietScript = clickref.aktuellesGebiet.GetComponent(typeof(Gebiet)) as Gebiet;
			KameraRessourcenBilder krbildScript = GetComponent(typeof(KameraRessourcenBilder)) as KameraRessourcenBilder;
			if(GebietScript != null)
			{
				if(!displayMap){
					// List rows start at y = 13 + 27·i with the map hidden, and at 558 + 27·i with
					// it shown, just below the map box's bottom edge at 555.
					marge = -545;
				}
				else{
					marge = 0;
				}
				int i = 0;
				for(int j = 0; j < GebietScript.Anderes.Length; j++)
				{
					// One running row counter i is shared by all three loops, so gems follow the
					// other resources and herbs follow gems.
					Texture2D Picture = krbildScript.Anderes[(int)GebietScript.Anderes[j]];
					GUI.Box(new Rect(10, 10 + marge + 548 + 27 * i, 150, 25), new GUIContent("  " + GebietScript.Anderes[j].ToString(), Picture));
					i++;
				}
				for(int j = 0; j < GebietScript.Edelsteine.Length; j++)
				{
					// Icon arrays are indexed by enum value minus the base. For example, Aventurin
					// (53) uses Edelsteine[3].
					Texture2D Picture = krbildScript.Edelsteine[(int)GebietScript.Edelsteine[j]-50];
					GUI.Box(new Rect(10, 10 + marge + 548 + 27 * i, 150, 25), new GUIContent("  " + GebietScript.Edelsteine[j].ToString(), Picture));
					i++;
				}
				for(int j = 0; j < GebietScript.KraeuterPilze.Length; j++)
				{
					Texture2D Picture = krbildScript.KraeuterPilze[(int)GebietScript.KraeuterPilze[j]-100];
					GUI.Box(new Rect(10, 10 + marge + 548 + 27 * i, 150, 25), new GUIContent("  " + GebietScript.KraeuterPilze[j].ToString(), Picture));
					i++;
				}
			}
		}
		// Panel frame from y 3 to Screen.height - 7. The quit button sits at Screen.height - 44
		// with hoehe 30 and abstand 10.
		GUI.Box(new Rect(ScreenXSize - laenge - abstand - 7, abstand - 7, laenge + 14, Screen.height - 10), new GUIContent(string.Empty));
		if(GUI.Button(new Rect(ScreenXSize - laenge - abstand, abstand - 7 + Screen.height - 10 - hoehe - 7, laenge, hoehe), "Beenden"))
		{
			Application.Quit();
		}
		if(GUI.Button(new Rect(ScreenXSize - laenge - abstand, abstand, laenge, hoehe), "Rohstoffe an/aus"))
		{
			if(!showMenu1){
				showMenu1 = true;
			}
			else {
				showMenu1 = false;
			}
				
		}
		if(showMenu1)
		{
			GUI.Box (new Rect(ScreenXSize - laenge - abstand * 1.5f, abstand + 1.25f * hoehe, laenge + abstand, hoehe * 3.5f),string.Empty);
			for(int i = 0; i < 3; i++)
			{	
				if(GUI.Button(new Rect(ScreenXSize - laenge - abstand, abstand + (i + 1 + 0.5f) * hoehe, laenge, hoehe), Menu1[i]))
				{
					if(i == 0)
					{
						// Opening one submenu closes the other two and resets selGridInt. The
						// index is shared by all three grids, so a stale choice from another list
						// cannot reach the search.
						if(!showMenu2a){
							selGridInt = -1;
							showMenu2a = true;
							showMenu2b = false;
							showMenu2c = false;
						}
						else{
							showMenu2a = false;
						}
						
					}
					if(i == 1)
					{
						if(!showMenu2b){
							selGridInt = -1;
							showMenu2a = false;
							showMenu2b = true;
							showMenu2c = false;
						}
						else{
							showMenu2b = false;
						}
					}
					if(i == 2)
					{
						if(!showMenu2c){
							selGridInt = -1;
							showMenu2a = false;
							showMenu2b = false;
							showMenu2c = true;
						}
						else{
							showMenu2c = false;
						}
					}
				}
			}
			GUI.skin = selectionGrid;
			
			if(showMenu2a){
				// Grids start at y 162.5 with the defaults. Each height is 27 px per row of two
				// columns: 23 rows → 621, 18 → 486, 16 → 432.
				selGridInt = GUI.SelectionGrid (new Rect (ScreenXSize - laenge - abstand, 2 * abstand + 1.25f * hoehe + hoehe * 3.5f, laenge, 621), selGridInt, Anderes, 2);
			}
			if(showMenu2b){
				selGridInt = GUI.SelectionGrid (new Rect (ScreenXSize - laenge - abstand, 2 * abstand + 1.25f * hoehe + hoehe * 3.5f, laenge, 486), selGridInt, Edelsteine, 2);
			}
			if(showMenu2c){
				selGridInt = GUI.SelectionGrid (new Rect (ScreenXSize - laenge - abstand, 2 * abstand + 1.25f * hoehe + hoehe * 3.5f, laenge, 432), selGridInt, KraeuterPilze, 2);
			}
			GUI.skin = skin;
			
			if(showMenu2a && selGridInt > -1){
				// Placed 7.5 px below the grid. Earlier hits are whitened and cleared first,
				// because Suche.suche only appends.
				if(GUI.Button(new Rect (ScreenXSize - laenge - abstand, 621 + 2 * abstand + 1.5f * hoehe + hoehe * 3.5f, laenge, hoehe), "Suche nach Rohstoff"))
				{
					for(int d = 0; d < suchref.treffer.Count; d++)
					{
						suchref.treffer[d].renderer.material.color = Color.white;
					}
					suchref.treffer.Clear();
					suchref.suche(selGridInt);
				}
			}
			if(showMenu2b && selGridInt > -1){
				if(GUI.Button(new Rect (ScreenXSize - laenge - abstand, 486 + 2 * abstand + 1.5f * hoehe + hoehe * 3.5f, laenge, hoehe), "Suche nach Rohstoff"))
				{
					for(int d = 0; d < suchref.treffer.Count; d++)
					{
						suchref.treffer[d].renderer.material.color = Color.white;
					}
					suchref.treffer.Clear();
					// Adds the Edelsteine base, so grid index 3 searches for 53.
					suchref.suche(selGridInt + 50);
				}
			}
			if(showMenu2c && selGridInt > -1){
				if(GUI.Button(new Rect (ScreenXSize - laenge - abstand, 432 + 2 * abstand + 1.5f * hoehe + hoehe * 3.5f, laenge, hoehe), "Suche nach Rohstoff"))
				{
					for(int d = 0; d < suchref.treffer.Count; d++)
					{
						suchref.treffer[d].renderer.material.color = Color.white;
					}
					suchref.treffer.Clear();
					suchref.suche(selGridInt + 100);
				}
			}
		}
	}
}
