/*
 * Selects a map area by left-click. A click left of the side panel and outside the open map image
 * is raycast into the scene, and a hit on an object tagged "Gebiet" becomes the current area. The
 * old area goes back to orange if it is a search hit and to white otherwise. The new area turns
 * red, and Gui loads its map.
 */
using UnityEngine;

public class Click : MonoBehaviour {
	
	GameObject[] gebiete;
	public GameObject aktuellesGebiet;
	Suche suchref;
	Gui guiref;
	int xGrenze;
	
	void Awake()
	{
		gebiete = GameObject.FindGameObjectsWithTag("Gebiet");
		suchref = gameObject.GetComponent(typeof(Suche)) as Suche;
		guiref = gameObject.GetComponent(typeof(Gui)) as Gui;
		// Matches the left edge of Gui's resource menu box. With laenge 200 and abstand 10 this is
		// Screen.width - 215, and clicks at or right of it are ignored.
		xGrenze = (int)(Mathf.Round(Screen.width - guiref.laenge - guiref.abstand * 1.5f));
	}

	void Update () 
	{
		// Mouse y counts up from the bottom, so x <= 495 with y >= Screen.height - 555 is the
		// 485×545 map box that Gui draws at (10,10).
		if(Input.GetMouseButtonDown(0) && Input.mousePosition.x < xGrenze && !(guiref.displayMap && Input.mousePosition.x <= 495 && Input.mousePosition.y >= Screen.height - 555))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// The layer mask is this object's camera cullingMask, so objects on hidden layers
			// cannot be picked.
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, gameObject.camera.cullingMask))
			{
				if(hit.transform.gameObject.tag == "Gebiet")
				{
					// Deactivate must run before the reassignment, or it would recolour the new
					// area instead of the old one.
					Deactivate();
					aktuellesGebiet = hit.transform.gameObject;
					Activate();
				}
			}
		}
	}
	void Deactivate()
	{
		if(aktuellesGebiet != null)
		{
			aktuellesGebiet.renderer.material.color = Color.white;
			for(int i=0; i<suchref.treffer.Count; i++)
			{
				if(aktuellesGebiet.name == suchref.treffer[i].name)
				{
					aktuellesGebiet.renderer.material.color = new Color(1.0F, 0.27F, 0.0F, 0.5F);
				}
			}
		}		
	}
	void Activate()
	{
		aktuellesGebiet.renderer.material.color = Color.red;
				
		guiref.Gebiet();
	}
}
