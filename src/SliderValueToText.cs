/*
 * Shows a slider's value, rounded to two decimals, in the Text component on this same object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SliderValueToText : MonoBehaviour
{
    private Text text;

    private void Awake()
    {
        text = GetComponent<Text>();
    }

    public void SetText(Slider slider)
    {
        text.text = Math.Round(slider.value, 2).ToString();
    }
}
