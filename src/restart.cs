using UnityEngine;

public class restart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Space is checked every frame, so holding it reloads sceneTest.
		if (Input.GetKey (KeyCode.Space)) 
		{
			Application.LoadLevel("sceneTest");
		}
	}
}
