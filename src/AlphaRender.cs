using UnityEngine;
using UnityEngine.UI;

public class AlphaRender : MonoBehaviour {

	// Local variables
	private Renderer rend;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Alpha falls 0.1 each frame, so from 1 it reaches 0 in ten frames.
		Color objectColor = rend.material.color;
		objectColor.a -= 0.1f;
		rend.material.color = objectColor;
	}
}
