using UnityEngine;

public class destroy_particle : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Lifetime depends on the name generateParticles assigns; any other name is never
		// destroyed here.
		if (transform.name == "coffee_particle") {
		
		    Destroy(gameObject,0.45f);

		}

		else if(transform.name == "tea_particle"){
		
		    Destroy(gameObject,0.40f);
		}

		else if(transform.name == "beer_particle"){

		    Destroy(gameObject,0.28f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
