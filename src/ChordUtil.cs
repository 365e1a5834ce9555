/*
 * Hands out note names from AudioConfig one chord at a time. A random chord is picked from five,
 * its three notes are returned in order on successive calls, and then a new chord is drawn. The
 * current chord and the position within it are public fields shared by every caller, so a call
 * from anywhere advances the same sequence. Root-note requests read the current chord without
 * advancing it.
 */
using System;
using UnityEngine;

public class ChordUtil : MonoBehaviour
{
    private static ChordUtil instance;

    /// <summary>
    /// Finds the component in the scene on first use and caches it; returns null if none exists.
    /// </summary>
    public static ChordUtil Get()
    {
        if (instance == null)
        {
            instance = GameObject.FindObjectOfType<ChordUtil>();
        }
        return instance;
    }

    public enum EChord
    {
        NONE,
        a,
        F,
        G,
        C,
        D,
    }

    string[] chorda;
    string[] chordF;
    string[] chordG;
    string[] chordC;
    string[] chordD;

    /// <summary>
    /// Each chord table holds exactly three notes, which matches the reset of
    /// currentNoteInChordIndex once it passes 2.
    /// </summary>
    void Awake()
    {
        chorda = new string[3];
        chorda[0] = AudioConfig.ON_TARGET_A;
        chorda[1] = AudioConfig.ON_TARGET_C;
        chorda[2] = AudioConfig.ON_TARGET_E;

        chordF = new string[3];
        chordF[0] = AudioConfig.ON_TARGET_C;
        chordF[1] = AudioConfig.ON_TARGET_A;
        chordF[2] = AudioConfig.ON_TARGET_G;

        chordG = new string[3];
        chordG[0] = AudioConfig.ON_TARGET_C;
        chordG[1] = AudioConfig.ON_TARGET_G;
        chordG[2] = AudioConfig.ON_TARGET_D;

        chordC = new string[3];
        chordC[0] = AudioConfig.ON_TARGET_C;
        chordC[1] = AudioConfig.ON_TARGET_E;
        chordC[2] = AudioConfig.ON_TARGET_G;

        chordD = new string[3];
        chordD[0] = AudioConfig.ON_TARGET_D;
        chordD[1] = AudioConfig.ON_TARGET_G;
        chordD[2] = AudioConfig.ON_TARGET_A;
    }

    public EChord currentChord;
    /// <summary>
    /// Index of the next note to return from currentChord. It runs from 0 to 2 in normal use, and 3
    /// means the chord is used up.
    /// </summary>
    public int currentNoteInChordIndex;

    private EChord GetNextChord()
    {
        // The integer version of Range excludes the upper bound, so each of the five chords has an
        // equal chance and NONE is never returned.
        int res = UnityEngine.Random.Range(0, 5);
        EChord next = EChord.NONE;
        switch (res)
        {
            case 0:
                next = EChord.a;
                break;
            case 1:
                next = EChord.F;
                break;
            case 2:
                next = EChord.G;
                break;
            case 3:
                next = EChord.C;
                break;
            case 4:
                next = EChord.D;
                break;
        }

        return next;
    }

    /// <summary>
    /// Notes come out in table order, not at random. Example: starting from NONE with index 0,
    /// three calls return notes 0, 1 and 2 of the drawn chord. The fourth call draws a new chord
    /// and returns its note 0.
    /// </summary>
    public string GetRandomNoteFromChord(bool getRootNote = false)
    {

        if (getRootNote)
        {
            return GetRootNoteFromChord();

        }

        if (currentChord.Equals(EChord.NONE))
        {
            currentChord = GetNextChord();
        }
        if (currentNoteInChordIndex > 2)
        {
            currentChord = GetNextChord();
            currentNoteInChordIndex = 0;
        }
        string noteName = AudioConfig.ON_TARGET_A;
        switch (currentChord)
        {
            case EChord.a:
                noteName = chorda[currentNoteInChordIndex];
                break;
            case EChord.F:
                noteName = chordF[currentNoteInChordIndex];
                break;
            case EChord.G:
                noteName = chordG[currentNoteInChordIndex];
                break;
            case EChord.C:
                noteName = chordC[currentNoteInChordIndex];
                break;
            case EChord.D:
                noteName = chordD[currentNoteInChordIndex];
                break;
        }
        currentNoteInChordIndex++;
        return noteName;
    }

    public string GetRootNoteFromChord()
    {
        // Falls back to ON_TARGET_A while no chord has been drawn yet (NONE).
        string noteName = AudioConfig.ON_TARGET_A;
        switch (currentChord)
        {
            case EChord.a:
                noteName = AudioConfig.ON_TARGET_A;
                break;
            case EChord.F:
                noteName = AudioConfig.ON_TARGET_C;
                break;
            case EChord.G:
                noteName = AudioConfig.ON_TARGET_G;
                break;
            case EChord.C:
                noteName = AudioConfig.ON_TARGET_C;
                break;
            case EChord.D:
                noteName = AudioConfig.ON_TARGET_D;
                break;
        }
        return noteName;

    }

    public string GetNotesFromChord(EChord currentChord, int howManyNotes)
    {
        return AudioConfig.ON_TARGET_A;
    }

}
