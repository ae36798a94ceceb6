/*
 * Holds an area's data: which resources occur there, as three enum arrays, and a map texture. The
 * three enums use disjoint numeric ranges (0–45, 50–85, 100–130), so Suche can match a single int
 * against all of them. Gui and KameraRessourcenBilder also index arrays by value minus the base.
 */
using UnityEngine;

public enum AnderesEnum
{Kupfer, Eisen, Silber, Gold, Mithral, Arundur, Baumwolle, Haselnuss, Walnuss, Distel, Olive, Mohn, Basalt, Granit, Lehm, Marmor, Sand, Ton, Fichte, Zalantharbaum, Wehrbaum, Suthbaum, Sumpfzypresse, Drachenbaum, Umbubaum, Flachs, Hanf, Bambus, Hirschfell, Wolfsfell, Pantherfell, Worgfell, Baerenfell, Tigerfell, Dachsblut, Wolfsblut, Pantherblut, Worgblut, Baerenblut, Adlerblut, Eulenblut, Adlerfeder, Eulenfeder, Seidenraupe, Skelettknoechel, Spinnendruese};
/// <summary>
/// Starting at 50 keeps these values apart from AnderesEnum. A value of 50 or more in AnderesEnum
/// would clash with Amaratha.
/// </summary>
public enum EdelsteineEnum
{Amaratha = 50, Amethyst, Aquamarin, Aventurin, Beljuril, Bergkristall, Bernstein, Chrysokoll, Citrin, Diamant, Falkenauge, Feueropal, Gruftjade, Iol, Jacinth, Jade, Kanariendiamant, Katzenauge, Koenigstraene, Koralle, Kroetenstein, Kunzit, Lapislazuli, Malachit, Mandarin, Obsidian, Onyx, Phenalope, Rubin, Saphir, Sardonyx, Schurkenstein, Schwarzopal, Smaragd, Sternensaphir, Topas};
/// <summary>
/// Starts at 100, so Gui passes a selected grid index plus 100 to Suche.suche. For example, index 2
/// becomes 102, Arlan.
/// </summary>
public enum KraeuterPilzeEnum
{Aloe = 100, Arkasu, Arlan, Arunya, Baerentatze, Brokwilb, Brunnenkresse, Chronchinis, Eichhase, Eisenkraut, Goldrute, Hexenroehring, Hiradwurz, Johanniskraut, Katzenpfoetchen, Koenigskerze, Lathan, Maultierpollen, Merrig, Nachtschatten, Nebelkappe, Pantherpilz, Riesenbovist, Teufelskraut, Teufelszunge, Tigerritterling, Tintenfischpilz, Trudustbluete, Weidenroeschen, WeisserAndorn, Wolfskraut};

public class Gebiet : MonoBehaviour {
	public AnderesEnum[] Anderes;
	public EdelsteineEnum[] Edelsteine;
	public KraeuterPilzeEnum[] KraeuterPilze;
	/// <summary>
	/// Shown in Gui's map box once this area is selected.
	/// </summary>
	public Texture2D Map;
}
