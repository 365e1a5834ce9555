/*
 * Shows a level number on the attached UI Text, computed from the active scene's build index plus
 * an offset and wrapped at both ends of the build list. Awake caches the Text component, so
 * SetLevelNumber and the fade methods rely on it running first. The text starts fully transparent
 * and fades in or out through DOTween.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class LevelNumberScript : MonoBehaviour {

	private Text text;


	void Awake() {
		text = GetComponent<Text>();
	}

	/// <summary>
	/// With 5 scenes in the build, index 4 and +1 shows "1", while index 1 and -1 shows "4";
	/// otherwise index plus offset is shown.
	/// </summary>
	public void SetLevelNumber(int levelAddition = 0) {
		bool changeNumber = true;
		if (SceneManager.GetActiveScene().buildIndex == 1 && levelAddition == (-1)) {
			changeNumber = false;
			text.text = (SceneManager.sceneCountInBuildSettings-1).ToString();
		}
		if (SceneManager.GetActiveScene().buildIndex == SceneManager.sceneCountInBuildSettings - 1 && levelAddition == 1) {
			changeNumber = false;
			text.text = "1";
		}

		if (changeNumber) {
			text.text = (SceneManager.GetActiveScene().buildIndex + levelAddition).ToString();
		}
	}


	// Use this for initialization
	void Start () {

		// A zero-duration tween sets the alpha to 0 immediately.
		text.DOFade(0f, 0f); //just in case, only in first scene onetime but still
	}


	public void FadeIn() {
    text.DOFade(1f, 0.2f);
	}

	public void FadeOut() {
		text.DOFade(0f, 0.2f);
	}
}
