/*
 * Builds a fresh demo scene for the console host and advances its time. Loading the build index
 * comes first and destroys every earlier object. Each new object is then made under an inactive
 * root and given its fields, and the final SetActive(true) wakes the tree depth first in creation
 * order. Start and Update wait for the first Run, which steps the enabled scripts and the tweens
 * in frames of FRAME seconds.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vectrosity;

/// <summary>
/// Does the engine's part: loads a scene with each script of src/ on its object, the inspector
/// fields set as the editor would, all under one root that is activated last so Awake sees them.
/// </summary>
public class DemoScene
{
    /// <summary>
    /// Sixteen frames per second, 0.0625 s each, so Run(1f) runs 16 frames.
    /// </summary>
    public const float FRAME = 1f / 16f;
    /// <summary>
    /// Cells are put on this layer, and AssetsHolder gets the mask 1 &lt;&lt; 8 = 256.
    /// Physics.RaycastAll only hits boxes whose layer bit is set in the mask it is given.
    /// </summary>
    public const int COLLIDERS_LAYER = 8;
    public static readonly Color TOP = new Color(0.2f, 0.4f, 0.8f, 1f);
    public static readonly Color BOTTOM = Color.black;

    readonly GameObject root;
    public readonly PostProcessingProfile profile = new PostProcessingProfile();
    public readonly Camera camera;
    public readonly CameraRatioScript cameraRatio;
    public readonly BloomControl bloom;
    public readonly List<SpriteRenderer> gradients = new List<SpriteRenderer>();
    public readonly ChordUtil chords;
    public readonly CollidersBaseScript klocekColliders, cubeColliders;
    public readonly Text levelText;
    public readonly LevelNumberScript levelNumber;
    public readonly LineScript line;
    public readonly List<Transform> linePoints = new List<Transform>();
    public readonly List<Slider> sliders = new List<Slider>();
    public readonly PositionController positionPanel;
    public readonly RotationController rotationPanel;
    public readonly SliderValueToText sliderValue;
    public readonly Transform controlled;
    public readonly VelveZoLogoAnimator logo;

    public DemoScene(int buildIndex = 1, int screenWidth = 1080, int screenHeight = 1920)
    {
        SceneManager.sceneCountInBuildSettings = 10;
        // This must come before any object is made, because loading marks every existing object
        // destroyed and clears the scene list; the root made afterwards survives.
        SceneManager.LoadScene(buildIndex);
        root = new GameObject("Scene");
        // While the root is inactive nothing under it is active in the hierarchy, so the
        // AddComponent calls below run no Awake until activation.
        root.SetActive(false);
        Screen.width = screenWidth;
        Screen.height = screenHeight;

        camera = Add<Camera>("Main Camera");
        camera.orthographicSize = 5;
        cameraRatio = camera.gameObject.AddComponent<CameraRatioScript>();
        bloom = camera.gameObject.AddComponent<BloomControl>();
        bloom.ppProfile = profile;

        foreach (bool isInitRoot in new[] { true, false })
        {
            CameraGradientColorScript gradient = Add<CameraGradientColorScript>("Gradient");
            gradient.isInitRoot = isInitRoot;
            gradient.gradientTop = TOP;
            gradient.gradientBottom = BOTTOM;
            gradients.Add(Add<SpriteRenderer>("Sprite", gradient.transform));
        }

        chords = Add<ChordUtil>("Chords");
        Add<CloudSaveIOS>("Cloud");
        Add<AssetsHolder>("Assets").collidersLayer = 1 << COLLIDERS_LAYER;

        // Two pieces whose cells stand in the same places: the cube's second cell is on another
        // layer and its third has another tag.
        klocekColliders = Piece<MiniKlocekScript>("klocek_in");
        cubeColliders = Piece<MiniCubeOnBoxScript>("cube_in");
        cubeColliders.transform.GetChild(1).gameObject.layer = 0;
        cubeColliders.transform.GetChild(2).gameObject.tag = LayersAndTags.Tag.UNTAGGED;

        levelText = Add<Text>("Level Number");
        levelNumber = levelText.gameObject.AddComponent<LevelNumberScript>();

        line = Add<LineScript>("Line");
        for (int i = 0; i < 3; i++)
        {
            Transform point = Add<LinePointScript>("Point", line.transform).transform;
            point.localPosition = new Vector3(i, i * i, 0);
            linePoints.Add(point);
        }

        // The three sliders are shared, because each panel's X, Y and Z read the same slider, so
        // one value drives both position and rotation.
        foreach (string axis in new[] { "X", "Y", "Z" })
        {
            sliders.Add(Add<Slider>("Slider " + axis));
        }
        positionPanel = Add<PositionController>("Position Panel");
        positionPanel.XPos = sliders[0];
        positionPanel.YPos = sliders[1];
        positionPanel.ZPos = sliders[2];
        rotationPanel = Add<RotationController>("Rotation Panel");
        rotationPanel.XRot = sliders[0];
        rotationPanel.YRot = sliders[1];
        rotationPanel.ZRot = sliders[2];
        sliderValue = Add<Text>("Slider Value").gameObject.AddComponent<SliderValueToText>();
        controlled = Add<MeshRenderer>("Controlled").transform;

        logo = Add<VelveZoLogoAnimator>("Logo");
        logo.startPosition = new Vector3(0, -3, 0);
        logo.endPosition = new Vector3(0, 1, 0);

        root.SetActive(true);
    }

    /// <summary>
    /// Runs frames of FRAME seconds until the time has passed.
    /// </summary>
    public void Run(float seconds)
    {
        // With FRAME 0.0625, Run(0.2f) runs at time 0, 0.0625, 0.125 and 0.1875, which is four
        // frames and 0.25 s in all. Time rounds up to whole frames, and a zero or negative length
        // runs none.
        for (float time = 0; time < seconds; time += FRAME)
        {
            Time.RunFrame(FRAME);
        }
    }

    public VectorLine Line
    {
        // GetField finds the private instance field by name. If LineScript has no field named
        // line, the lookup gives null and GetValue throws.
        get { return (VectorLine)typeof(LineScript).GetField("line", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(line); }
    }

    T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent ?? root.transform;
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The piece's mesh is named meshName, which the GetMeshName methods return. The returned
    /// component sits on the piece's only child, so its transform.parent is the piece. The cells
    /// lie at x = 0, 1 and 2, tagged COLLIDER_BASE, on layer 8.
    /// </summary>
    CollidersBaseScript Piece<T>(string meshName) where T : MonoBehaviour, new()
    {
        MeshFilter piece = Add<MeshFilter>(meshName);
        piece.sharedMesh = new Mesh { name = meshName };
        piece.gameObject.AddComponent<T>();
        CollidersBaseScript colliders = Add<CollidersBaseScript>("Colliders", piece.transform);
        for (int i = 0; i < 3; i++)
        {
            GameObject cell = Add<MeshRenderer>("Cell", colliders.transform).gameObject;
            // Half-unit boxes at one-unit spacing leave a 0.5 gap between neighbouring cells.
            cell.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
            cell.AddComponent<ColliderBaseScript>();
            cell.tag = LayersAndTags.Tag.COLLIDER_BASE;
            cell.layer = COLLIDERS_LAYER;
            cell.transform.localPosition = new Vector3(i, 0, 0);
        }
        return colliders;
    }
}
