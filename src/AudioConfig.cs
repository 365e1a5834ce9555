using UnityEngine;

public class AudioConfig : MonoBehaviour
{
	/// <summary>
	/// Names of the note sounds played when a piece reaches its target.
	/// </summary>
	public const string ON_TARGET_A = "OnTargetA";
	public const string ON_TARGET_C = "OnTargetC";
	public const string ON_TARGET_D = "OnTargetD";
	public const string ON_TARGET_E = "OnTargetE";
	public const string ON_TARGET_G = "OnTargetG";
}
