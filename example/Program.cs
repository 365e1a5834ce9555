/*
 * Runs the demo scene through each script in turn, making the calls that buttons and sliders
 * would, and prints what each one gives. Scene time moves only inside scene.Run, so fades, tweens
 * and Update work show only after a Run, and a tween takes its start value at its first frame. The
 * closing scene at build index 9 clears the first scene's objects and pending tweens, so it must
 * stay last.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the demo scene, makes the calls that buttons and sliders would and prints what each job
/// produced.
/// </summary>
public static class Program
{
    public static void Main()
    {
        DemoScene scene = new DemoScene();
        // No frame has run yet, so Start, Update and the tweens have not touched the logo.
        Console.WriteLine("Logo before the first frame: " + scene.logo.transform.localPosition);
        scene.Run(1f);
        Console.WriteLine("Logo after a second: " + scene.logo.transform.localPosition);

        Console.WriteLine("Bloom at rest: " + Bloom(scene));
        scene.bloom.BlinkBloom();
        // 0.2 s rounds up to four frames, or 0.25 s of tween time, and the next Run(0.3f) adds
        // five frames, or 0.3125 s.
        scene.Run(0.2f);
        Console.WriteLine("BlinkBloom after 0.2 s: " + Bloom(scene));
        scene.Run(0.3f);
        Console.WriteLine("BlinkBloom 0.3 s later: " + Bloom(scene));
        scene.bloom.BloomLevelOut();
        scene.Run(1f);
        Console.WriteLine("BloomLevelOut: " + Bloom(scene));
        scene.bloom.BloomHamsterOut();
        scene.Run(3f);
        Console.WriteLine("BloomHamsterOut: " + Bloom(scene));

        foreach (SpriteRenderer gradient in scene.gradients)
        {
            // Column 0, rows 0 and 1, are printed as the bottom and top colours.
            Texture2D texture = gradient.sprite.texture;
            Console.WriteLine("Gradient " + gradient.sprite.rect.width + "x" + gradient.sprite.rect.height +
                ": bottom " + texture.GetPixel(0, 0) + ", top " + texture.GetPixel(0, 1));
        }

        Console.WriteLine("Camera size on 1080x1920: " + scene.camera.orthographicSize);
        scene.cameraRatio.ToggleIPhoneX();
        Console.WriteLine("iPhone X view: " + scene.camera.orthographicSize);
        scene.cameraRatio.ToggleIPhoneX();
        Console.WriteLine("Regular view: " + scene.camera.orthographicSize);

        // string.Join forces the lazy Select, so all three notes are drawn before currentChord is
        // read. On the next line the chord is read before GetRootNoteFromChord is called.
        string notes = string.Join(", ", Enumerable.Range(0, 3).Select(i => scene.chords.GetRandomNoteFromChord()));
        Console.WriteLine("Chord " + scene.chords.currentChord + ": " + notes + ", root " + scene.chords.GetRootNoteFromChord());
        string next = scene.chords.GetRandomNoteFromChord();
        Console.WriteLine("Next note: " + next + " of chord " + scene.chords.currentChord);

        // Cells come back in creation order, x = 0, 1, 2, since the search takes the object's own
        // components and then its active children, depth first.
        ColliderBaseScript[] cells = scene.klocekColliders.GetComponentsInChildren<ColliderBaseScript>();
        Console.WriteLine("Cells shown: " + Shown(cells));
        scene.klocekColliders.ToggleMeshes();
        Console.WriteLine("Cells shown after toggle: " + Shown(cells));
        foreach (ColliderBaseScript cell in cells) cell.CheckCollision();
        Console.WriteLine("Cells colliding: " + string.Join(", ", cells.Select(c => c.IsCollision())));

        Console.WriteLine("Hex " + ColorConfig.SELECTED_KLOCEK + ": " + ColorHelper.hexToColor(ColorConfig.SELECTED_KLOCEK));
        Console.WriteLine("Hex " + ColorConfig.PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_SPHERE + ": " +
            ColorHelper.hexToColor(ColorConfig.PAIR_CONNECTOR_INNER_CONNECTED_EMISSION_SPHERE));

        foreach (int step in new[] { 0, -1, 1 })
        {
            scene.levelNumber.SetLevelNumber(step);
            Console.WriteLine("Level 1 with step " + step + ": " + scene.levelText.text);
        }
        scene.levelNumber.FadeIn();
        scene.Run(0.2f);
        Console.WriteLine("Level number alpha after FadeIn: " + scene.levelText.color.a);
        scene.levelNumber.FadeOut();
        scene.Run(0.2f);
        Console.WriteLine("Level number alpha after FadeOut: " + scene.levelText.color.a);

        LightsData lights = new LightsData();
        lights.extraInnerLightColor = new LightsData.ColorSerializer { CLR = new Color(1f, 0.5f, 0.25f, 1f) };
        lights.directionalLightMainRotation = new LightsData.QuaternionSerializer { QTR = Quaternion.Euler(new Vector3(50, 30, 0)) };
        Console.WriteLine("Light colour " + lights.extraInnerLightColor.CLR + ", rotation w " + lights.directionalLightMainRotation.w);

        Console.WriteLine("Line: " + string.Join(" ", scene.Line.points3));
        // Markers 0 and 2 move from (0, 0, 0) and (2, 4, 0), while marker 1 stays at (1, 1, 0).
        // One frame gives each enabled script one Update.
        scene.linePoints[0].localPosition = new Vector3(0, 0, 5);
        scene.linePoints[2].localPosition = new Vector3(0, 0, 9);
        scene.Run(DemoScene.FRAME);
        Console.WriteLine("Line after moving the first and last markers: " + string.Join(" ", scene.Line.points3));

        // Both panels read these sliders, so the position and rotation panels see the same values:
        // 1.234, 90 and 0.5.
        scene.sliders[0].value = 1.234f;
        scene.sliders[1].value = 90f;
        scene.sliders[2].value = 0.5f;
        scene.positionPanel.UpdateObjectPosition(scene.controlled);
        scene.sliderValue.SetText(scene.sliders[0]);
        Console.WriteLine("Position from sliders: " + scene.controlled.localPosition + ", slider text " +
            scene.sliderValue.GetComponent<UnityEngine.UI.Text>().text);
        scene.rotationPanel.UpdateObjectPosition(scene.controlled);
        Console.WriteLine("Forward after the rotation sliders: " + scene.controlled.forward);

        // Both pieces get the same flags, although the cube's second and third cells differ in
        // layer and tag.
        scene.klocekColliders.SetActiveColliders(new[] { 1, 0, 1 });
        scene.cubeColliders.SetActiveColliders(new[] { 1, 0, 1 });
        foreach (CollidersBaseScript colliders in new[] { scene.klocekColliders, scene.cubeColliders })
        {
            colliders.SaveIn();
            colliders.SaveOut();
        }
        foreach (string name in new[] { "klocek_in", "klocek_out", "cube_in", "cube_out" })
        {
            // ReadAllText throws if one of these four names was not written.
            Console.WriteLine("Saved " + name + ": " + File.ReadAllText(Path.Combine(Application.persistentDataPath, name)));
        }
        scene.klocekColliders.GenerateInversedColliders();
        // Child 0 of the piece is the Colliders object made in Piece, so index 1 is the next child
        // added to the piece.
        Transform inversed = scene.klocekColliders.transform.parent.GetChild(1);
        Console.WriteLine("Inversed sibling " + inversed.gameObject.name + ": " + Active(inversed));
        scene.klocekColliders.SetActiveColliders(new[] { 0, 1, 1 });
        Console.WriteLine("Cells after SetActiveColliders 0, 1, 1: " + Active(scene.klocekColliders.transform));

        foreach (int value in new[] { 3, 7, 5 }) CloudSaveIOS.Get().SendValueToCloud(value);
        // GetInt gives 0 for a key that was never set.
        Console.WriteLine("Best value in the cloud after 3, 7, 5: " + ICloudKeyValueStore.GetInt("maxValue"));

        // Loading index 9 destroys every object of the first scene, and those objects then compare
        // equal to null.
        DemoScene lastLevel = new DemoScene(9);
        lastLevel.levelNumber.SetLevelNumber(1);
        Console.WriteLine("Level 9 with step 1: " + lastLevel.levelText.text);
    }

    static float Bloom(DemoScene scene)
    {
        return scene.profile.bloom.settings.bloom.intensity;
    }

    /// <summary>
    /// Every cell made in Piece has a MeshRenderer, so GetComponent does not give null here.
    /// </summary>
    static string Shown(ColliderBaseScript[] cells)
    {
        return string.Join(", ", cells.Select(c => c.GetComponent<MeshRenderer>().enabled));
    }

    static string Active(Transform colliders)
    {
        // Each child shows as 1 when active and 0 when inactive, for example "1, 0, 1".
        return string.Join(", ", Enumerable.Range(0, colliders.childCount).Select(i => colliders.GetChild(i).gameObject.activeSelf ? 1 : 0));
    }
}
