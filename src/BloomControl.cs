/*
 * Tweens the bloom intensity of a post-processing profile with DOTween. It sets a start level of
 * 2.1, makes slow eased rises for the level and hamster exits, and runs a short blink that returns
 * to 2.1.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.PostProcessing;

public class BloomControl : MonoBehaviour
{

    /// <summary>
    /// Working copy of the profile's bloom settings. The tweens change this copy, and
    /// UpdateBloomValues writes it back to the profile on every tween step.
    /// </summary>
    BloomModel.Settings bloomSettings;
    public PostProcessingProfile ppProfile;

	// Use this for initialization
	void Start ()
	{
        bloomSettings = ppProfile.bloom.settings;
	    // Zero duration, so the intensity is set to 2.1 at once instead of fading.
	    DOTween.To(() => bloomSettings.bloom.intensity, x => bloomSettings.bloom.intensity = x, 2.1f, 0f).OnUpdate(
	        UpdateBloomValues);
	   
	}

    public void BloomLevelOut()
    {
        // The settings are read again before each tween, so changes made to the profile elsewhere
        // are kept.
        bloomSettings = ppProfile.bloom.settings;
        DOTween.To(() => bloomSettings.bloom.intensity, x => bloomSettings.bloom.intensity = x, 20f, 1f).OnUpdate(
            UpdateBloomValues).SetEase(Ease.InCirc);
    }
    public void BloomHamsterOut()
    {
        bloomSettings = ppProfile.bloom.settings;
        DOTween.To(() => bloomSettings.bloom.intensity, x => bloomSettings.bloom.intensity = x, 10f, 3f).OnUpdate(
            UpdateBloomValues).SetEase(Ease.InCirc);
    }

    public void BlinkBloom()
    {
        bloomSettings = ppProfile.bloom.settings;
        // Rises to 8 in 0.2 s, then OnBlinkBack brings it back to 2.1 in 0.3 s.
        DOTween.To(() => bloomSettings.bloom.intensity, x => bloomSettings.bloom.intensity = x, 8f, 0.2f).OnUpdate(
            UpdateBloomValues).OnComplete(OnBlinkBack);
    }

    void UpdateBloomValues()
    {
        ppProfile.bloom.settings = bloomSettings;
    }

    void OnBlinkBack()
    {
        DOTween.To(() => bloomSettings.bloom.intensity, x => bloomSettings.bloom.intensity = x, 2.1f, 0.3f).OnUpdate(
            UpdateBloomValues);
    }
    IEnumerator BlinkBackCO()
    {
        yield return new WaitForSeconds(0.1f);
        BloomModel.Settings bloomSettings = ppProfile.bloom.settings;
        bloomSettings.bloom.intensity = 2.1f;
        ppProfile.bloom.settings = bloomSettings;
    }
}
