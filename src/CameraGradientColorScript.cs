using UnityEngine;

public class CameraGradientColorScript : MonoBehaviour {

	public bool isInitRoot;
	
	//Public variables
	public Color gradientTop;
	public Color gradientBottom;

	void Awake() {
		// Create a new 1x2 texture ARGB32 (32 bit with alpha) and no mipmaps
		Create2PixelTexture ();

	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Row 0 is the bottom pixel, so isInitRoot decides which colour sits at the bottom; bilinear
	/// filtering blends the two rows into a vertical gradient.
	/// </summary>
	void Create2PixelTexture() {
		Texture2D tex = new Texture2D(1, 2, TextureFormat.ARGB32, false);
		if (isInitRoot) {
			tex.SetPixel(0,0, gradientBottom);
			tex.SetPixel(0,1, gradientTop);
		} else {
			tex.SetPixel(0,0, gradientTop);
			tex.SetPixel(0,1, gradientBottom);
		}
		tex.filterMode = FilterMode.Bilinear;
		tex.Apply();
		// One pixel per unit gives a 1x2-unit sprite centred on its pivot; needs a SpriteRenderer
		// on this object or a child.
		Sprite sprite = Sprite.Create(tex, new Rect(0.0f, 0.0f, 1, 2), new Vector2(0.5f, 0.5f), 1);
		GetComponentInChildren<SpriteRenderer> ().sprite = sprite;
	}
}
