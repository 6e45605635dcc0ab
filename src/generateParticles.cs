/*
 * Emits a stream of droplet particles while its object is enabled. OnEnable starts a
 * self-restarting coroutine that spawns two particles per cycle. The object's name chooses the
 * prefab and the particle's name, and destroy_particle reads that name to set each particle's
 * lifetime.
 */
using UnityEngine;
using System.Collections;

public class generateParticles : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){

		// Started by name here. Disabling the object stops the coroutine, and the next enable
		// starts a fresh loop.
		StartCoroutine("genrate_p_anim");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Object names not listed here spawn nothing. Tea and beer share the dp1 prefab, and z is
	/// forced to 0.
	/// </summary>
	void generate_p(){
		
				if (transform.name == "coffeeFalling") {
						GameObject particle = Instantiate (Resources.Load ("dp"))as GameObject;
						particle.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
						particle.name = "coffee_particle";
		
				} else if (transform.name == "tea_anim") {
						GameObject particle = Instantiate (Resources.Load ("dp1"))as GameObject;
						particle.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
						particle.name = "tea_particle";
		
				}
		
				else if (transform.name == "beer_anim") {
						GameObject particle = Instantiate (Resources.Load ("dp1"))as GameObject;
				particle.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
						particle.name = "beer_particle";

				}

		}

    /// <summary>
    /// One cycle takes 0.041 + 0.08 = 0.121 s, about eight cycles per second.
    /// </summary>
    IEnumerator genrate_p_anim(){
		

            //time to generate first generation of particles
			 yield return new WaitForSeconds(0.041f);
                 generate_p();

            //time to generate second generation of particles
			 yield return new WaitForSeconds(0.08f);
                 generate_p();

		     // Restarts itself, which makes an endless loop.
		     StartCoroutine("genrate_p_anim");
		
		}
}
