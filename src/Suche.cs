/*
 * Searches all areas for one resource ID, tints the hits and lists their names at the screen's
 * right. Gui clears treffer before each call, because suche only appends. When Gui's resource menu
 * closes, Update whitens the hits, makes the current area red again and hides the list. Click
 * reads treffer to decide an area's colour when it is deselected.
 */
using System.Collections.Generic;
using UnityEngine;

public class Suche : MonoBehaviour {
	private GameObject[] gebieteGo;
	private Gebiet[] gebieteComponent;
	public List<GameObject> treffer;
	Gui guiref;
	Click clickref;
	public bool suchebool;
	int xInset = Screen.width - 500 - 20;
	int yInset = 10;
	int hoehe = 25;

	void Awake()
	{
		gebieteGo = GameObject.FindGameObjectsWithTag("Gebiet");
		// Parallel to gebieteGo: index i of both refers to the same area, so a component match
		// adds gebieteGo[i].
		gebieteComponent = new Gebiet[gebieteGo.Length];
		for(int i = 0; i < gebieteGo.Length; i++)
		{
			gebieteComponent[i] = gebieteGo[i].GetComponent(typeof(Gebiet)) as Gebiet;
		}
		treffer = new List<GameObject>();
		guiref = gameObject.GetComponent(typeof(Gui)) as Gui;
		clickref = gameObject.GetComponent(typeof(Click)) as Click;
	}
	
	
	/// <summary>
	/// The ID uses the enums' shared number space, so one int is checked against all three arrays.
	/// An area is added once for each matching entry, and earlier contents of treffer stay.
	/// </summary>
	public void suche(int ID)
	{
		suchebool = true;
		for(int i = 0; i < gebieteComponent.Length; i++)
		{
			if(gebieteComponent[i].Anderes.Length > 0)
			{
				for(int k = 0; k < gebieteComponent[i].Anderes.Length; k++)
				{
					if((int)gebieteComponent[i].Anderes[k] == ID)
					{
						treffer.Add(gebieteGo[i]);
					}
				}
			}
			if(gebieteComponent[i].Edelsteine.Length > 0)
			{
				for(int k = 0; k < gebieteComponent[i].Edelsteine.Length; k++)
				{
					if((int)gebieteComponent[i].Edelsteine[k] == ID)
					{
						treffer.Add(gebieteGo[i]);
					}
				}
			}
			if(gebieteComponent[i].KraeuterPilze.Length > 0)
			{
				for(int k = 0; k < gebieteComponent[i].KraeuterPilze.Length; k++)
				{
					if((int)gebieteComponent[i].KraeuterPilze[k] == ID)
					{
						treffer.Add(gebieteGo[i]);
					}
				}
			}
		}
		for(int i = 0; i < treffer.Count; i++)
		{
			// Translucent orange, the same value Click uses when a deselected area is a hit.
			treffer[i].renderer.material.color = new Color(1.0F, 0.27F, 0.0F, 0.5F);
		}
	}
	void OnGUI()
	{
		if(suchebool)
		{
			for(int i = 0; i < treffer.Count; i++)
			{
				// Rows are 25 px high and 28 apart, starting at y 10 and x = Screen.width - 520.
				GUI.Box(new Rect(xInset, yInset + i * (3 + hoehe), 300, hoehe), new GUIContent(treffer[i].name));
			}
		}
	}
	void Update()
	{
		// Runs every frame while the menu is closed. Results from a search vanish as soon as the
		// menu is switched off.
		if(!guiref.showMenu1){
			for(int i = 0; i < treffer.Count; i++)
			{
				treffer[i].renderer.material.color = Color.white;
			}
			if(clickref.aktuellesGebiet != null){
				// Restores the selection colour in case the current area was a hit and was just
				// whitened.
				clickref.aktuellesGebiet.renderer.material.color = Color.red;
			}
			treffer.Clear();
			suchebool = false;
		}
	}
}
