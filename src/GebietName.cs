using UnityEngine;

public class GebietName : MonoBehaviour {
	
	void Start () 
	{
		// The path finds a child named "3D-Text" under an object with this object's name.
		GameObject GebietName = GameObject.Find(gameObject.name + "/3D-Text");
		GebietName.GetComponent<TextMesh>().text = gameObject.name;
		GebietName.GetComponent<TextMesh>().renderer.material.color = Color.black;
		
		// Runs after the label is set and turns the whole object, label included.
		gameObject.transform.Rotate(Vector3.right, 90);
	}
}
