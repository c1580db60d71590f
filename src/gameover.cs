using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A trigger touched by the rouge tag loads RedLooser, and bleu loads Bluelooser.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.CompareTag("rouge"))
		{
			Application.LoadLevel("RedLooser");
		}
		else if (other.CompareTag("bleu"))
		{

			Application.LoadLevel("Bluelooser");
		
		}
}
}
