/*
 * A call at least 0.2 seconds after the last recorded click starts a delay coroutine, and every
 * call, quick or not, stores Time.time as the last click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class DoubleClick : MonoBehaviour
{
	float lastClickTime;
	float delayBetween2Clicks = 0.2f;

  public void OnClickCallBack()
  {

  	
    if (Time.time - lastClickTime < delayBetween2Clicks)
    {
    }
    else
    	StartCoroutine (OnClickCoroutine ());
    	lastClickTime = Time.time;
  }

  IEnumerator OnClickCoroutine(){
  	yield return new WaitForSeconds(delayBetween2Clicks);
  	if (Time.time - lastClickTime < delayBetween2Clicks)
        yield break;
  }
  
}
