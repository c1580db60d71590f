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
		// Health is clamped to zero and the player is moved to the spawnpoint, but health is not
		// refilled.
		if (currentHealth <= 0) 
		{
			Player.transform.position = spawnpoint.transform.position;
			currentHealth= 0;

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
