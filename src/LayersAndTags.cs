/*
 * Central string constants for Unity layer and tag names, so that code comparing or assigning a
 * layer or tag uses one shared spelling. Layer names sit in the nested Layer class and tag names
 * in the nested Tag class; the two sets are independent, even where a value appears in both.
 */
using UnityEngine;

public class LayersAndTags : MonoBehaviour {

	public LayersAndTags () {}

	/// <summary>
	/// Layer names as they appear in Unity's layer settings; DEFAULT is Unity's built-in layer
	/// name.
	/// </summary>
	public class Layer {
		public const string COLLIDER_BASE	    ="ColliderBase";
    public const string ARROWS_HELPER = "ArrowsHelper";
    public const string DEFAULT = "Default";

    public Layer() { }
	};


	/// <summary>
	/// Each constant's value, not its identifier, must match the tag defined in the project;
	/// INNER_CUBE, for example, holds "KostkaInnerCube".
	/// </summary>
	public class Tag {
//PERSISTENT TAGS (had to do it because Klocek colliders tag changing on runtime
		public const string BG 									="BG";
		public const string MINI_CUBE_ON_BOX 		="MiniCubeOnBox";
		public const string MINI_KLOCEK 				="MiniKlocek";
		public const string SIDE 								="Side";
		public const string SIDE_TARGET_COLLIDER="SideTargetCollider";
		public const string PAIR_CONNECTOR 			="PairConnector";
//TEMPORARY TAGS (may be changed on runtime)
		public const string COLLIDER_BASE 			="ColliderBase";
		public const string MOVE_TERMINATOR    	="MoveTerminator";
		public const string MOVE_BELKA_POINT    ="MoveBelkaPoint";
		public const string INNER_CUBE					="KostkaInnerCube";
		public const string REVERT_KLOCEK_BUTTON="RevertKlocekButton";
		public const string KOSTKA_EDGE					="KostkaEdge";
		public const string SIGN_PILLAR					="SignPillar";
		public const string KLOCEK_CLICK				="KlocekClick";
		public const string KOSTKA_CORNER				="KostkaCorner";
		/// <summary>
		/// Unity's built-in tag for objects without a tag.
		/// </summary>
		public const string UNTAGGED						="Untagged";

    public Tag() { }
	}
}
