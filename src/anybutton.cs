using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene named sceneTest as soon as any key or mouse button is held.
/// </summary>
public class anybutton : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.anyKey)
		{
			Application.LoadLevel("sceneTest");
		}
	}
}
