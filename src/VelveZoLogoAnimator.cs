/*
 * Moves this object's local position from startPosition to endPosition with a one-second DOTween
 * tween.
 */
using UnityEngine;
using DG.Tweening;

public class VelveZoLogoAnimator : MonoBehaviour {

    public Vector3 startPosition;
	public Vector3 endPosition;

	// Use this for initialization
	void Awake () {
		// Awake places the object at startPosition before the tween in Start begins.
		transform.localPosition = startPosition;
	}
	
	void Start () {
		transform.DOLocalMove(endPosition, 1f, false);
	}
}
