using UnityEngine;

public class startButtonClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Fire when the Button is clicked.
	void OnMouseDown()
	{

		// Loads scene index 1 on press, not on release.
		Application.LoadLevel(1);

	}

}
