using UnityEngine;

public class FindObjectName : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Check if user has touched the screen or clicked the mouse
		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log ("Raycast to object from Main camera"); 

			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// Only objects carrying a collider are hit; the nearest one's name is logged.
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log (hit.collider.name);
				Debug.Log(Camera.main.WorldToScreenPoint(hit.point));
			}
		}
	}
}
