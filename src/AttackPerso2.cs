/*
 * Gives a character the same fast drop and push attack as AttackPerso, but keyed to S. Holding S
 * sets gravity to 50 instead of 3, and entering any trigger while S is held pushes the enemy for
 * one second before its velocity is zeroed. Pickups named Afro, Burgeur or Pizza are destroyed and
 * start a 1.5 second eat animation.
 */
using UnityEngine;
using System.Collections;

public class AttackPerso2 : MonoBehaviour {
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
		if (Input.GetKey (KeyCode.S)) 
		{
			
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 50;

		}
		else
		{
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 3;
		}

		if (shootWave) {
			float orientationPlayer = transform.localScale.x;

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
		// The !shootWave check keeps a second waitFall from starting while a push is still
		// running.
		if(Input.GetKey (KeyCode.S) && !shootWave) 
		{
			shootWave = true;
			StartCoroutine (waitFall());
		}

	}


}
