using UnityEngine;

public class health1 : MonoBehaviour {
	public int Maxhealth = 100;
	public int currentHealth ;
	public GameObject Player ;
	public GameObject spawnpoint ;
	public GameObject enemy;
	// Use this for initialization
	void Start () 
	{
		currentHealth = Maxhealth;
	}
	
	// Update is called once per frame
	void Update () {
		// On zero or less the player goes back to the spawnpoint with Maxhealth.
		if (currentHealth <= 0) 
		{
			Player.transform.position = spawnpoint.transform.position;
			currentHealth= Maxhealth;

		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Each entry of a rouge trigger costs 10; ten hits empty the default 100.
		if(other.CompareTag("rouge"))
		{
			currentHealth -= 10 ;
		}
	}
}
