using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void BloomRestsBlinksAndFadesOutIntoTheProfile()
    {
        DemoScene scene = new DemoScene();
        scene.Run(DemoScene.FRAME);
        // The bloom rests at 2.1 after one frame. A blink reaches 8 after 0.2 s and is back to 2.1
        // after another 0.3 s. The level-out reaches 20 within a second, and BloomHamsterOut then
        // settles at 10 within three.
        Assert.Equal(2.1f, Bloom(scene), 4);
        scene.bloom.BlinkBloom();
        scene.Run(0.2f);
        Assert.Equal(8f, Bloom(scene), 4);
        scene.Run(0.3f);
        Assert.Equal(2.1f, Bloom(scene), 4);
        scene.bloom.BloomLevelOut();
        scene.Run(1f);
        Assert.Equal(20f, Bloom(scene), 4);
        scene.bloom.BloomHamsterOut();
        scene.Run(3f);
        Assert.Equal(10f, Bloom(scene), 4);
    }

    [Fact]
    public void GradientSpriteSwapsItsColoursByIsInitRoot()
    {
        DemoScene scene = new DemoScene();
        Sprite initRoot = scene.gradients[0].sprite, other = scene.gradients[1].sprite;
        // The first gradient's 1×2 texture runs BOTTOM at row 0 to TOP at row 1, and the second
        // gradient has the two colours the other way round.
        Assert.Equal(new Rect(0, 0, 1, 2), initRoot.rect);
        Assert.Equal(DemoScene.BOTTOM, initRoot.texture.GetPixel(0, 0));
        Assert.Equal(DemoScene.TOP, initRoot.texture.GetPixel(0, 1));
        Assert.Equal(DemoScene.TOP, other.texture.GetPixel(0, 0));
        Assert.Equal(DemoScene.BOTTOM, other.texture.GetPixel(0, 1));
    }

    [Theory]
    [InlineData(1080, 1920, 15.80f, 19.26f)]
    [InlineData(1920, 1080, 5f, 6.09f)]
    public void CameraFitsTheScreenAndTogglesTheIPhoneXViewBothWays(int width, int height, float regular, float iPhoneX)
    {
        // The scene is built at level 1 with the given screen size. Toggling the iPhone X view
        // twice must bring the size back to the first value, to two decimals.
        DemoScene scene = new DemoScene(1, width, height);
        scene.Run(DemoScene.FRAME);
        Assert.Equal(regular, scene.camera.orthographicSize, 2);
        scene.cameraRatio.ToggleIPhoneX();
        Assert.Equal(iPhoneX, scene.camera.orthographicSize, 2);
        scene.cameraRatio.ToggleIPhoneX();
        Assert.Equal(regular, scene.camera.orthographicSize, 2);
    }

    [Fact]
    public void ChordGivesItsThreeNotesInOrderThenANewChord()
    {
        ChordUtil chords = new DemoScene().chords;
        // Before any chord is chosen, the root note is the A target. A single random call must
        // leave some chord selected.
        Assert.Equal(AudioConfig.ON_TARGET_A, chords.GetRootNoteFromChord());
        chords.GetRandomNoteFromChord();
        Assert.NotEqual(ChordUtil.EChord.NONE, chords.currentChord);

        chords.currentChord = ChordUtil.EChord.C;
        chords.currentNoteInChordIndex = 0;
        // From chord C at index 0 the expected run is C, C, E, G, so the call passing true gives
        // the same note again rather than the next one.
        string[] notes = { chords.GetRandomNoteFromChord(), chords.GetRandomNoteFromChord(true), chords.GetRandomNoteFromChord(), chords.GetRandomNoteFromChord() };
        Assert.Equal(new[] { AudioConfig.ON_TARGET_C, AudioConfig.ON_TARGET_C, AudioConfig.ON_TARGET_E, AudioConfig.ON_TARGET_G }, notes);
        // A fifth call goes past the chord's three notes, so a chord is chosen again and the index
        // is left at 1.
        chords.GetRandomNoteFromChord();
        Assert.Equal(1, chords.currentNoteInChordIndex);
        Assert.NotEqual(ChordUtil.EChord.NONE, chords.currentChord);
    }

    [Fact]
    public void ColliderCellsStartHiddenToggleAndCollideOnlyWithOtherCellsOnTheirLayer()
    {
        DemoScene scene = new DemoScene();
        ColliderBaseScript[] cells = scene.klocekColliders.GetComponentsInChildren<ColliderBaseScript>();
        // Cell meshes start disabled, and one ToggleMeshes call enables all of them.
        Assert.All(cells, c => Assert.False(c.GetComponent<MeshRenderer>().enabled));
        scene.klocekColliders.ToggleMeshes();
        Assert.All(cells, c => Assert.True(c.GetComponent<MeshRenderer>().enabled));

        foreach (ColliderBaseScript cell in cells) cell.CheckCollision();
        // After each cell checks, only the first of the three reports a collision.
        Assert.Equal(new[] { true, false, false }, cells.Select(c => c.IsCollision()));
    }

    [Fact]
    public void HexColoursReadSixAndEightDigits()
    {
        // A six-digit value gets alpha 1. The eight-digit form takes its last pair, 0x44 = 68, as
        // alpha.
        Assert.Equal(new Color(1f, 247 / 255f, 135 / 255f, 1f), ColorHelper.hexToColor(ColorConfig.PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_SPHERE));
        Assert.Equal(new Color(17 / 255f, 34 / 255f, 51 / 255f, 68 / 255f), ColorHelper.hexToColor("0x11223344"));
    }

    [Fact]
    public void LevelNumberWrapsAtBothEndsAndFades()
    {
        DemoScene scene = new DemoScene(1);
        scene.Run(DemoScene.FRAME);
        // The expected texts read each step against the starting level, not as a running sum. From
        // level 1, 0 stays 1, -1 wraps to 9 and +1 gives 2.
        Assert.Equal("1 9 2", Levels(scene, 0, -1, 1));
        // The text starts fully transparent, and fading in or out for 0.2 s reaches full or zero
        // alpha.
        Assert.Equal(0f, scene.levelText.color.a);
        scene.levelNumber.FadeIn();
        scene.Run(0.2f);
        Assert.Equal(1f, scene.levelText.color.a);
        scene.levelNumber.FadeOut();
        scene.Run(0.2f);
        Assert.Equal(0f, scene.levelText.color.a);

        // From level 9, +1 wraps to 1 and -1 gives 8.
        Assert.Equal("1 8", Levels(new DemoScene(9), 1, -1));
    }

    [Fact]
    public void LightsDataKeepsColourAndRotationAsFloats()
    {
        LightsData lights = new LightsData();
        lights.movingPointLightMainColor = new LightsData.ColorSerializer { CLR = new Color(1f, 0.5f, 0.25f, 0.75f) };
        lights.extraInnerLightRotation = new LightsData.QuaternionSerializer { QTR = new Quaternion(2, 0, 0, 1) };
        // The colour wrapper exposes its channels as floats, so b reads 0.25 and CLR gives back
        // the whole colour. The quaternion (2,0,0,1) comes back as set.
        Assert.Equal(0.25f, lights.movingPointLightMainColor.b);
        Assert.Equal(new Color(1f, 0.5f, 0.25f, 0.75f), lights.movingPointLightMainColor.CLR);
        Assert.Equal(new Quaternion(2, 0, 0, 1), lights.extraInnerLightRotation.QTR);
    }

    [Fact]
    public void LineRunsThroughItsMarkersAndFollowsTheFirstTwo()
    {
        DemoScene scene = new DemoScene();
        scene.Run(DemoScene.FRAME);
        // After one frame the line's points equal the markers' world positions.
        Assert.Equal(scene.linePoints.Select(p => p.position), scene.Line.points3);
        foreach (Transform point in scene.linePoints) point.localPosition = new Vector3(7, 7, 7);
        scene.Run(DemoScene.FRAME);
        // Once every marker is moved to (7,7,7) and another frame runs, only the first two points
        // follow. The third keeps (2,4,0).
        Assert.Equal(new[] { new Vector3(7, 7, 7), new Vector3(7, 7, 7), new Vector3(2, 4, 0) }, scene.Line.points3);
    }

    [Fact]
    public void SliderPanelsMoveRotateAndShowTheValue()
    {
        DemoScene scene = new DemoScene();
        scene.sliders[0].value = 1.235f;
        scene.sliders[1].value = 90f;
        scene.sliders[2].value = 3f;
        scene.positionPanel.UpdateObjectPosition(scene.controlled);
        // Sliders 0, 1 and 2 feed x, y and z directly on the position panel.
        Assert.Equal(new Vector3(1.235f, 90f, 3f), scene.controlled.localPosition);
        // With ZPos cleared, the panel sets z to 0 instead of reading a slider.
        scene.positionPanel.ZPos = null;
        scene.positionPanel.UpdateObjectPosition(scene.controlled);
        Assert.Equal(0f, scene.controlled.localPosition.z);

        scene.sliders[0].value = 0f;
        // On the rotation panel the values 0, 90 and 3 must turn the forward axis to +x, with no z
        // part.
        scene.rotationPanel.UpdateObjectPosition(scene.controlled);
        Vector3 forward = scene.controlled.forward;
        Assert.Equal(1f, forward.x, 4);
        Assert.Equal(0f, forward.z, 4);

        scene.sliders[0].value = 1.235f;
        // 1.235 is shown with two decimals as 1.24.
        scene.sliderValue.SetText(scene.sliders[0]);
        Assert.Equal("1.24", scene.sliderValue.GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LogoMovesFromStartToEndInASecond()
    {
        DemoScene scene = new DemoScene();
        // The logo starts at startPosition and sits at endPosition after one simulated second.
        Assert.Equal(scene.logo.startPosition, scene.logo.transform.localPosition);
        scene.Run(1f);
        Assert.Equal(scene.logo.endPosition, scene.logo.transform.localPosition);
    }

    [Fact]
    public void PiecesSaveTheirCellsAndTheirInverse()
    {
        DemoScene scene = new DemoScene();
        // Old files are removed first, so each Saved read sees only this run's output.
        foreach (string file in Directory.GetFiles(Application.persistentDataPath)) File.Delete(file);
        foreach (CollidersBaseScript colliders in new[] { scene.klocekColliders, scene.cubeColliders })
        {
            // Each piece stores mask {1,0,1} as its in file and the complement {0,1,0} as its out
            // file.
            colliders.SetActiveColliders(new[] { 1, 0, 1 });
            colliders.SaveIn();
            colliders.SaveOut();
        }
        Assert.Equal(new[] { 1, 0, 1 }, Saved("klocek_in"));
        Assert.Equal(new[] { 0, 1, 0 }, Saved("klocek_out"));
        Assert.Equal(new[] { 1, 0, 1 }, Saved("cube_in"));
        Assert.Equal(new[] { 0, 1, 0 }, Saved("cube_out"));

        Transform piece = scene.klocekColliders.transform.parent;
        // Generating the inverse adds a second child holding the complement, false/true/false. A
        // later SetActiveColliders call still changes child 0.
        scene.klocekColliders.GenerateInversedColliders();
        Assert.Equal(2, piece.childCount);
        Assert.Equal(new[] { false, true, false }, Cells(piece.GetChild(1)));
        scene.klocekColliders.SetActiveColliders(new[] { 0, 1, 1 });
        Assert.Equal(new[] { false, true, true }, Cells(piece.GetChild(0)));
    }

    [Fact]
    public void CloudKeepsTheBestValueOnceStarted()
    {
        // The scene is built only for its setup. A value sent before the first frame leaves the
        // stored max at 0; after a frame, of 3, 7 and 5 only the largest, 7, is kept.
        new DemoScene();
        CloudSaveIOS.Get().SendValueToCloud(9);
        Assert.Equal(0, ICloudKeyValueStore.GetInt("maxValue"));
        Time.RunFrame(DemoScene.FRAME);
        foreach (int value in new[] { 3, 7, 5 }) CloudSaveIOS.Get().SendValueToCloud(value);
        Assert.Equal(7, ICloudKeyValueStore.GetInt("maxValue"));
    }

    /// <summary>
    /// Reads the intensity from the scene profile's bloom settings.
    /// </summary>
    static float Bloom(DemoScene scene)
    {
        return scene.profile.bloom.settings.bloom.intensity;
    }

    static string Levels(DemoScene scene, params int[] steps)
    {
        // Applies each step through SetLevelNumber in turn and joins the text shown after each
        // step with spaces, e.g. "1 9 2".
        return string.Join(" ", steps.Select(step => { scene.levelNumber.SetLevelNumber(step); return scene.levelText.text; }));
    }

    static int[] Saved(string name)
    {
        // Reads a saved file under the persistent data path as a JSON integer array.
        return JsonSerializer.Deserialize<int[]>(File.ReadAllText(Path.Combine(Application.persistentDataPath, name)));
    }

    static bool[] Cells(Transform colliders)
    {
        // Gives, in child order, whether each child of the transform is itself active.
        return Enumerable.Range(0, colliders.childCount).Select(i => colliders.GetChild(i).gameObject.activeSelf).ToArray();
    }
}
