/*
 * Cycles four particle objects in order, 0 to 3, with exactly one active for 3 seconds each, then
 * restarts the Start coroutine so the cycle repeats.
 */
using UnityEngine;
using System.Collections;

public class ParticleOnOff : MonoBehaviour
{

	public GameObject[] Particles;
    // Use this for initialization
	void Awake(){
		// The array needs at least four entries; all of them start hidden before the cycle begins.
		Particles [0].SetActive (false);
		Particles [1].SetActive (false);
		Particles [2].SetActive (false);
		Particles [3].SetActive (false);
	}
    IEnumerator Start()
    {
		    Particles [0].SetActive (true);
			Particles [1].SetActive (false);
			Particles [2].SetActive (false);
			Particles [3].SetActive (false);
			yield return new WaitForSeconds (3f);
		
			Particles [0].SetActive (false);
			Particles [1].SetActive (true);
			Particles [2].SetActive (false);
			Particles [3].SetActive (false);
			yield return new WaitForSeconds (3f);
		
			Particles [0].SetActive (false);
			Particles [1].SetActive (false);
			Particles [2].SetActive (true);
			Particles [3].SetActive (false);
			yield return new WaitForSeconds (3f);

			Particles [0].SetActive (false);
			Particles [1].SetActive (false);
			Particles [2].SetActive (false);
			Particles [3].SetActive (true);
			yield return new WaitForSeconds (3f);

			// Restarting Start by name repeats the cycle for as long as the object stays active.
			StartCoroutine("Start");
    }
}
