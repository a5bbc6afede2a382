using UnityEngine;

public class CarColor : MonoBehaviour {
	public Color carColor;
	private Renderer carRenderer;
	void Awake () {
		carRenderer=gameObject.GetComponent<Renderer>();
	}
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so changes to carColor show at once.
		carRenderer.materials[0].color=carColor;
	}
}
