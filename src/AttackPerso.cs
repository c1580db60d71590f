/*
 * Gives a character a fast drop and a push attack. Holding Down Arrow sets gravity to 50 instead
 * of 3. Entering any trigger while Down Arrow is held pushes the enemy for one second, after which
 * the enemy's velocity is zeroed. Pickups named Afro, Burgeur or Pizza are destroyed and start a
 * 1.5 second eat animation.
 */
using UnityEngine;
using System.Collections;

public class AttackPerso : MonoBehaviour {
	public GameObject waveObj;
	private Animator m_Anim;
	private bool shootWave;

	public GameObject ennemy;

	// Use this for initialization
	void Start ()
	{
		m_Anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKey (KeyCode.DownArrow)) 
		{
			
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 50;

		}
		else
		{
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 3;
		}

		if (shootWave) {
			float orientationPlayer = transform.localScale.x;

			// The sign of localScale.x sets the push direction: 1 pushes along transform.right and
			// -1 pushes the other way, and the force is added each frame while shootWave is true.
			ennemy.GetComponent<Rigidbody2D>().AddForce(transform.right * 500 * orientationPlayer);

			Debug.Log (ennemy);
		}
	}

	IEnumerator waitEat()
	{
		yield return new WaitForSeconds(1.5f);
		m_Anim.SetBool ("isEat", false);
		yield return 0;
	}

	IEnumerator waitFall()
	{
		yield return new WaitForSeconds(1f);
		m_Anim.SetBool ("isFall", false);
		ennemy.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;

		shootWave = false;
		yield return 0;
	}



	void OnTriggerEnter2D(Collider2D c)
	{
		if (c.name == "Afro" || c.name == "Burgeur" || c.name == "Pizza") 
		{
			m_Anim.SetBool("isEat", true);
			Destroy(c.gameObject);
			StartCoroutine(waitEat());
		}
		if(Input.GetKey (KeyCode.DownArrow) && !shootWave) 
		{
			shootWave = true;
			StartCoroutine (waitFall());
		}

	}


}
