using UnityEngine;

public class health : MonoBehaviour {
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
		// At zero or less the player goes back to the spawnpoint with full health.
		if (currentHealth <= 0) 
		{
			Player.transform.position = spawnpoint.transform.position;
			currentHealth= Maxhealth;

		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Each entry of a bleu trigger costs 10, so 100 health lasts ten hits.
		if(other.CompareTag("bleu"))
		{
			currentHealth -= 10 ;
		}
	}
}
