/*
 * Holds hex color strings: SELECTED_KLOCEK, plus a disconnected and a connected inner-emission
 * color for each pair-connector shape. Most have six digits. SELECTED_KLOCEK has eight, which
 * ColorHelper.hexToColor reads as including alpha.
 */
using UnityEngine;

public class ColorConfig : MonoBehaviour
{
	public const string SELECTED_KLOCEK = "ECB6B6FF";
	
	public const string PAIR_CONNECTOR_INNER_DISCONNECTED_EMISSION_SPHERE = "DA670E";
	public const string PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_SPHERE = "FFF787";
	
	public const string PAIR_CONNECTOR_INNER_DISCONNECTED_EMISSION_CUBE = "334442";
	public const string PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_CUBE = "A7FFF8";
	
	public const string PAIR_CONNECTOR_INNER_DISCONNECTED_EMISSION_PLUS = "334442";
	public const string PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_PLUS = "68587A";
	
	public const string PAIR_CONNECTOR_INNER_DISCONNECTED_EMISSION_TRIANGLE = "BC68C5";
	public const string PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_TRIANGLE = "FF94EA";
}
