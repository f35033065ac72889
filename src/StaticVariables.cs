/*
 * Game state lives in static fields that survive scene loads; resetAllVariables clears four of
 * them but keeps CharacterSelect and ADDLoad.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {

	public static int CharacterSelect = 4;
	public static bool InjectionFillingReady = false;
	public static bool ToolAttach =false;
	public static float YellowMedicineAlpha = 0.0f;
	public static bool InjectionTimeStart = false;
	public static bool ADDLoad = false;

	public static void resetAllVariables()
	{
		InjectionFillingReady = false;
		ToolAttach = false;
		InjectionTimeStart = false;
		YellowMedicineAlpha = 0.0f;
	}
}
