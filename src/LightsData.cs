/*
 * Serializable container for the settings of three lights: intensities, colours, rotations, and a
 * point light's range, plus a colour set. The nested serializer classes copy a Unity Color or
 * Quaternion into four plain public float fields. Each of them rebuilds the Unity value on read
 * and calls Fill on write.
 */
using UnityEngine;

[System.Serializable]
public class LightsData {

	public EColorSet colorSet { get; set; }
	public float extraInnerLightIntensity { get; set; }
  public ColorSerializer extraInnerLightColor { get; set; }
  public QuaternionSerializer extraInnerLightRotation { get; set; }
  public float directionalLightMainIntensity { get; set; }
  public ColorSerializer directionalLightMainColor { get; set; }
  public QuaternionSerializer directionalLightMainRotation { get; set; }
  public float movingPointLightIntensity { get; set; }
  public ColorSerializer movingPointLightMainColor { get; set; }
  public float movingPointLightRange { get; set; }

  [System.Serializable]
  public class ColorSerializer {
    public float r;
    public float g;
    public float b;
    public float a;
    public ColorSerializer() { }
    /// <summary>
    /// Copies the four components as they are, with no clamping or conversion.
    /// </summary>
    public void Fill(Color color) {
      r = color.r;
      g = color.g;
      b = color.b;
      a = color.a;
    }

    /// <summary>
    /// Each get builds a new Color from the stored fields, so changing the returned value does not
    /// change this object.
    /// </summary>
    public Color CLR {
      get {
        return new Color(r, g, b, a);
      }
      set {
        Fill(value);
      }

    }
  }

  [System.Serializable]
  public class QuaternionSerializer {
    public float x;
    public float y;
    public float z;
    public float w;
    public QuaternionSerializer() { }
    public void Fill(Quaternion q) {
      x = q.x;
      y = q.y;
      z = q.z;
      w = q.w;
    }

    /// <summary>
    /// The stored components are passed to the constructor as they are, without normalising, so a
    /// quaternion saved from a normalised rotation reads back the same.
    /// </summary>
    public Quaternion QTR {
      get {
        return new Quaternion(x, y, z, w);
      }
      set {
        Fill(value);
      }
    }
  }
}
