/*
 * Icon textures indexed by enum value minus its base (0, 50, 100).
 */
using UnityEngine;

public class KameraRessourcenBilder : MonoBehaviour {
	public Texture2D[] Anderes;
	public Texture2D[] Edelsteine;
	public Texture2D[] KraeuterPilze;
}
