using UnityEngine;

/// <summary>
/// Plays one sound as each patience threshold is crossed while the order is showing, and a single
/// sound when the order goes away early.
/// </summary>
public class customerSound_fifth : MonoBehaviour {
	
	public AudioClip[] custSounds;
	
	int cueStep;
	bool once;
	
	void Start () 
	{
		cueStep = 0;
		once = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(SoundBgHandler.isMusic)
		{
			if(transform.FindChild("order").gameObject.activeSelf)
			{
				// cueStep only moves forward 0→1→2→3→4, so each clip plays at most once per customer;
				// the start sound needs currentTym to be exactly 100 on some frame.
				if(transform.GetComponent<customers_fifth>().currentTym == 100 && cueStep == 0)
				{
					cueStep = 1;
					audio.PlayOneShot(custSounds[0]);
				}
				if(transform.GetComponent<customers_fifth>().currentTym <= 60 && cueStep == 1)
				{
					cueStep = 2;
					
					audio.PlayOneShot(custSounds[1]);
				}
				if(transform.GetComponent<customers_fifth>().currentTym <= 20 && cueStep == 2)
				{
					cueStep = 3;
					
					audio.PlayOneShot(custSounds[2]);
				}
				if(transform.GetComponent<customers_fifth>().currentTym <= 1 && cueStep == 3)
				{
					cueStep = 4;
					
				}
			}
			else if(!transform.FindChild("order").gameObject.activeSelf  && transform.GetComponent<customers_fifth>().currentTym != 100 && transform.GetComponent<customers_fifth>().currentTym > 1 && once)
			{
				once = false;
				
				audio.PlayOneShot(custSounds[3]);
			}
		}
		
	}
}
