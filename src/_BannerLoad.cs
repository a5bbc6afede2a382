using UnityEngine;

public class _BannerLoad : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The flag is static, so any instance's Start resets it for all.
		state = false;
	}
	public static bool state;
}
