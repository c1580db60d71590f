/*
 * Shows both players' scores on screen and loads scene "1" once either score passes 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class Score : MonoBehaviour {
	public int scoreJ1 = 0;
	public int scoreJ2 = 0;
	bool J1 = false ;
	bool J2 = false ;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The test is strictly greater, so 6 is the first score that ends the match.
		if (scoreJ1 > 5) 
		{
			J1 = true;

		}
		if (scoreJ2 > 5)
		{
			J2 = true;
		}
	}
	void OnGUI()
	{
		GUILayout.Label("Score Joueur 1: " + scoreJ1.ToString());
		GUILayout.Label("Score Joueur 2: " + scoreJ2.ToString());

			if (J1||J2) 
			{

			SceneManager.LoadScene("1");
			}

	}
}
