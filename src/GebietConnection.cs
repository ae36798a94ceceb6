/*
 * Draws one straight line from this area to each neighbour, as child LineRenderer objects on this
 * object's layer. Layer toggles therefore hide the lines together with the area. Endpoints are
 * taken once in Start, so later moves are not followed.
 */
using UnityEngine;

public class GebietConnection : MonoBehaviour {
	public GameObject[] Nachbarn;
	Color clr = Color.white;
	
	void Start () {
		Vector3 b = gameObject.transform.position;
		for (int i = 0; i < Nachbarn.Length; i++) {
			GameObject myLine = new GameObject("LineRenderer " + (i+1).ToString());
			myLine.transform.parent = gameObject.transform;
			myLine.layer = gameObject.layer;
			Vector3 a = Nachbarn[i].transform.position;
			var lineRenderer = myLine.AddComponent<LineRenderer>();
			lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
			lineRenderer.SetColors(clr, clr);
			lineRenderer.SetWidth(0.2f, 0.2f);
			lineRenderer.SetPosition(0, b);
			lineRenderer.SetPosition(1, a);
		}
	}
}
