/*
 * Runs a step-by-step walkthrough on first play, driven by a saved boolean "IsTutorial" that it
 * reads and writes through PlayerPrefsX. Start either hides the timer, pause and PuddingBtn
 * objects and begins at step 0, or, when the flag is already true, hides the walkthrough and
 * starts past the last step. Update treats the static TutorialValue as the current step and the
 * private Iscase as a marker of whether that step's one-time setup has run. For each step it
 * rearranges the Cloud speech bubble and this object's first two children. Step 19 saves the flag
 * and brings the hidden UI back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_fifth : MonoBehaviour {

	/// <summary>
	/// Assigned in the Inspector. Its first child is moved each step and plays the "Scalout" clip.
	/// That child's own first child holds the UILabel that shows the step message.
	/// </summary>
	public GameObject Cloud;
	/// <summary>
	/// Seconds for each leg of child 1's two-leg tween, so a drop and return takes 0.3 seconds in
	/// all.
	/// </summary>
	float animtime=0.15f;


	/// <summary>
	/// Looked up by name in Start only when the flag is false. It stays null when the flag is
	/// already set, and only step 19 uses it.
	/// </summary>
	GameObject time;
	GameObject pause;


	/// <summary>
	/// Hidden for the whole walkthrough and shown again only at step 19.
	/// </summary>
	GameObject PuddingBtn;

	/// <summary>
	/// Equals TutorialValue while that step's setup is pending, and TutorialValue plus one once the
	/// setup has run. Example: step 3 sets Iscase to 4; when TutorialValue becomes 4, case 4 sees
	/// Iscase == 4 and runs. A jump from 3 to 5 finds Iscase 4, not 5, so no setup runs for step 5.
	/// </summary>
	int Iscase;
	/// <summary>
	/// Current step, 0 through 19, with 20 meaning finished. Any class can read or set it by class
	/// name. In this class only the click check at steps 0 and 18 and the code for step 19 change
	/// it, so steps 1 to 17 hold until it is set from outside this class.
	/// </summary>
	static public int TutorialValue;
	// Use this for initialization
	void Start () {
		Iscase=0;
		// GameObject.Find returns only active objects, so time_img, pause_btn and PuddingBtn must
		// be active in the scene when this runs. If any is inactive or missing, the SetActive
		// calls below throw a NullReferenceException.
		if(!PlayerPrefsX.GetBool("IsTutorial"))
		{
			TutorialValue=0;
			time=GameObject.Find("time_img");
			pause=GameObject.Find("pause_btn");

			PuddingBtn=GameObject.Find ("PuddingBtn");


			pause.SetActive(false);
			time.SetActive(false);
			PuddingBtn.SetActive(false);
			// Child 1 is shown from the start. Child 0 keeps its scene state until step 0 hides
			// it.
			transform.GetChild(1).gameObject.SetActive(true);
		}
		else if(PlayerPrefsX.GetBool("IsTutorial"))
		{
			// Starting at 20 matches no case, and Update also skips its whole block once the
			// flag is set, so no walkthrough UI ever appears.
			TutorialValue=20;
			Cloud.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(false);
		}
	

	}
	/// <summary>
	/// Runs every frame. The click check comes before the switch, so a step reached by a click is
	/// set up on that same frame.
	/// </summary>
	void Update () {

		// The flag is read again on every frame. Once step 19 writes true, nothing below
		// runs, so the final hide cannot be undone here.
		if(!PlayerPrefsX.GetBool("IsTutorial"))
		{

				// A click advances only the two steps that are pure messages (the welcome and the
				// farewell), once their message is shown, so the tap that ends step 17 does not also
				// end 18. The other steps need the matching game action before they move on.
				if (Input.GetMouseButtonDown (0)) {
						// Example: on the first frame Iscase is still 0, so a click is ignored.
						// After step 0 sets Iscase to 1, a click with TutorialValue 0 moves to
						// step 1, and case 1 runs on that frame.
						if ((TutorialValue == 0 || TutorialValue == 18) && Iscase == TutorialValue + 1) {
								TutorialValue++;
						}
				}
				// Each case checks that Iscase equals its step, lays out the scene once and sets
				// Iscase to the next number. Later frames on the same step then pass through doing
				// nothing.
				switch (TutorialValue) {
				case 0:
						// The Iscase guard keeps this setup from running again on later frames
						// while TutorialValue stays the same.
						if (Iscase == 0) {
								Cloud.SetActive (true);
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = " Welcome to the Tap Tap Kitchen.";
								// Places child 1 for the welcome and hides child 0, so only the
								// bubble and child 1 show.
								transform.GetChild (1).localPosition = new Vector3 (2.66f, -0.35f, 0);
								transform.GetChild (0).gameObject.SetActive (false);
								Iscase = 1;
						}
						break;

				case 1:
						if (Iscase == 1) {
								transform.GetChild (0).gameObject.SetActive (true);
								transform.GetChild (1).gameObject.SetActive (true);
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "First, tap the noodles";
								// Child 1 first drops to local Y -7 with the curve ease. When that
								// finishes it bounces to 0.25, the same Y set directly a few lines
								// below. Most later steps repeat this drop and return with their
								// own target Y.
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.25f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-461.4f, 58.8f, 0);
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								transform.GetChild (0).localPosition = new Vector3 (-0.5f, -2.3f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.5f, 0.6f, 1);
								transform.GetChild (1).localPosition = new Vector3 (-3.2f, 0.25f, 0);
								// A negative X scale mirrors child 1 horizontally. Step 2 sets it
								// back to a positive scale.
								transform.GetChild (1).localScale = new Vector3 (-1.2f, 1.2f, 1);
								Iscase = 2;
						}
						break;

				case 2:
						if (Iscase == 2) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Wait for a minute";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.35f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								// Child 0 stays hidden during the wait, because the step asks for
								// no tap.
								transform.GetChild (0).gameObject.SetActive (false);
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-196.6f, 62.7f, 0);
								transform.GetChild (1).localPosition = new Vector3 (0.2f, 0.35f, 0);
								transform.GetChild (1).localScale = new Vector3 (1.2f, 1.2f, 1);
								Iscase = 3;
						}
						break;

				case 3:
						if (Iscase == 3) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								transform.GetChild (0).gameObject.SetActive (true);
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Tap on plates";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, -1.02f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (-2.25f, -4, 0);
								transform.GetChild (1).localPosition = new Vector3 (0.67f, -1.02f, 0);
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-171.1f, -27.7f, 0);
								Iscase = 4;
						}
						break;

				case 4:
						if (Iscase == 4) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Tap on pot";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.35f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (-2.76f, -1.75f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.35f, 0.35f, 0);
								transform.GetChild (1).localPosition = new Vector3 (0.2f, 0.35f, 0);
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-196.6f, 62.7f, 0);
								// Turning child 0 off and on again makes Unity call its OnDisable
								// and OnEnable. Anything it starts on enable therefore begins
								// again at the new position.
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								Iscase = 5;
						}
						break;

				case 5:
						if (Iscase == 5) {
								// Steps 5 and 10 hide everything. The bubble and child 0 go at
								// once, but child 1 goes only when its drop tween completes.
								Cloud.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (false);
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										transform.GetChild (1).gameObject.SetActive (false);
								});
								Iscase = 6;
						}
						break;

				case 6:
						if (Iscase == 6) {
								// Steps 6 and 11 reactivate all three objects that the step before
								// hid.
								Cloud.SetActive (true);
								transform.GetChild (0).gameObject.SetActive (true);
								transform.GetChild (1).gameObject.SetActive (true);
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Now tap on dish to serve.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										// This return leg uses LeanTween.move, which targets a
										// world position, not a local Y. Steps 11, 12, 17 and 18
										// do the same.
										LeanTween.move (transform.GetChild (1).gameObject, new Vector3 (-2.98f, 0.35f, 0), animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-462.5f, 69.4f, 0);
								transform.GetChild (0).localPosition = new Vector3 (-6.8f, -2.4f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.5f, 0.6f, 1);
								Iscase = 7;
						}
						break;

				case 7:
						if (Iscase == 7) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								// The bubble moves right so it stays clear of child 0 at its new
								// spot.
								Cloud.transform.GetChild (0).transform.localPosition = new Vector3 (216.1f, 99.3f, 0);
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Awesome!!! Collect your first payment.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.8f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (0.25f, 0.7f, 0);
								transform.GetChild (1).localPosition = new Vector3 (5.6f, 0.8f, 0);
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								Iscase = 8;
						}
						break;

				case 8:
						if (Iscase == 8) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								// Child 1 is mirrored again below, so it faces the other way from
								// step 7.
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Tap on machine to make tea.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.09f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								Cloud.transform.GetChild (0).transform.localPosition = new Vector3 (105.2f, 43.3f, 0);
								transform.GetChild (0).localPosition = new Vector3 (7.25f, -2.02f, 0);
								transform.GetChild (1).localPosition = new Vector3 (4.14f, 0.09f, 0);
								transform.GetChild (1).localScale = new Vector3 (-1.2f, 1.2f, 1);
								transform.GetChild (0).localScale = new Vector3 (0.5f, 1, 1);
								Iscase = 9;
						}
						break;

				case 9:
						if (Iscase == 9) {
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Wait for a minute";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, -0.35f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).gameObject.SetActive (false);
								Cloud.transform.GetChild (0).localPosition = new Vector3 (64.75f, 0, 0);
								transform.GetChild (1).localPosition = new Vector3 (3.81f, -0.35f, 0);
								Iscase = 10;
						}
						break;

				case 10:
						if (Iscase == 10) {
								// Same hide sequence as step 5, reached after the second wait.
								Cloud.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (false);
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										transform.GetChild (1).gameObject.SetActive (false);
								});
								Iscase = 11;
						}
						break;

				case 11:
						if (Iscase == 11) {
								Cloud.SetActive (true);
								transform.GetChild (0).gameObject.SetActive (true);
								transform.GetChild (1).gameObject.SetActive (true);
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Tap on tea to serve it.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.move (transform.GetChild (1).gameObject, new Vector3 (3.81f, -0.35f, 0), animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								// Child 0 is scaled down to a narrow highlight here.
								transform.GetChild (0).localPosition = new Vector3 (7, -2.5f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.2f, 0.4f, 1);
								Cloud.transform.GetChild (0).localPosition = new Vector3 (64.75f, 0, 0);
								Iscase = 12;
						}
						break;

				case 12:
						if (Iscase == 12) {
								// Iscase is advanced first here. The whole setup finishes within
								// this frame, so the order makes no difference to the next frame's
								// check.
								Iscase = 13;
								// The bubble stays hidden from here through step 16. Steps 13 to
								// 16 repeat the child layouts of steps 1 to 4, with no messages.
								Cloud.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								transform.GetChild (0).localPosition = new Vector3 (3.61f, 0.46f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.4f, 0.6f, 1);
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.move (transform.GetChild (1).gameObject, new Vector3 (0.87f, 0.5f, 0), animtime).setEase (LeanTweenType.easeInOutBounce);
								});
						}

						break;

				case 13:
						if (Iscase == 13) {
								// Same child positions and scales as step 1.
								Iscase = 14;
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.25f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (-0.5f, -2.3f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.5f, 0.6f, 1);
								transform.GetChild (1).localPosition = new Vector3 (-3.2f, 0.25f, 0);
								transform.GetChild (1).localScale = new Vector3 (-1.2f, 1.2f, 1);
						}

						break;

				case 14:
						if (Iscase == 14) {
								// Same child layout as step 2: child 0 hidden and child 1
								// unmirrored.
								Iscase = 15;
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.35f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (1).localPosition = new Vector3 (0.2f, 0.35f, 0);
								transform.GetChild (1).localScale = new Vector3 (1.2f, 1.2f, 1);
						}						
						break;

				case 15:
						if (Iscase == 15) {
								// Same child layout as step 3.
								Iscase = 16;
								transform.GetChild (0).gameObject.SetActive (true);
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, -1.02f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (-2.25f, -4, 0);
								transform.GetChild (1).localPosition = new Vector3 (0.67f, -1.02f, 0);
						}						
						break;

				case 16:
						if (Iscase == 16) {
								// Same child layout as step 4, including the off and on toggle of
								// child 0.
								Iscase = 17;
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.moveLocalY (transform.GetChild (1).gameObject, 0.35f, animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								transform.GetChild (0).localPosition = new Vector3 (-2.76f, -1.75f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.35f, 0.35f, 0);
								transform.GetChild (1).localPosition = new Vector3 (0.2f, 0.35f, 0);
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
						}	
						break;

				case 17:
						if (Iscase == 17) {
								Iscase = 18;
								// Shows the bubble again, with the same bubble and child 0 layout
								// as step 6.
								Cloud.SetActive (true);
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (0).gameObject.SetActive (true);
								transform.GetChild (1).gameObject.SetActive (true);
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Double tap on dish to throw it in dustbin.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.move (transform.GetChild (1).gameObject, new Vector3 (-2.98f, 0.35f, 0), animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								Cloud.transform.GetChild (0).localPosition = new Vector3 (-462.5f, 69.4f, 0);
								transform.GetChild (0).localPosition = new Vector3 (-6.8f, -2.4f, 0);
								transform.GetChild (0).localScale = new Vector3 (0.5f, 0.6f, 1);
						}
						break;

				case 18:
						if (Iscase == 18) {
								Iscase = 19;
								// Cycling Cloud off and on makes Unity call its OnDisable and
								// OnEnable before the clip plays.
								Cloud.SetActive (false);
								Cloud.SetActive (true);
								transform.GetChild (0).gameObject.SetActive (false);
								Cloud.transform.GetChild (0).GetComponent<Animation> ().Play ("Scalout");
								Cloud.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "Good luck!!!Be the fastest tapping chef.";
								LeanTween.moveLocalY (transform.GetChild (1).gameObject, -7f, animtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
										LeanTween.move (transform.GetChild (1).gameObject, new Vector3 (2.66f, -0.35f, 0), animtime).setEase (LeanTweenType.easeInOutBounce);
								});
								// The farewell bubble is centred. A click then takes TutorialValue
								// from 18 to 19.
								Cloud.transform.GetChild (0).localPosition = new Vector3 (0, 0, 0);
						}
						break;

				case 19:
						if (Iscase == 19) {
								Cloud.SetActive (false);
								// The completion flag is saved before the UI is restored. From the
								// next frame on, the walkthrough block no longer runs at all.
								PlayerPrefsX.SetBool ("IsTutorial", true);
								// These three were found and hidden in Start on this same first
								// play, so they hold objects here.
								time.SetActive (true);
								pause.SetActive (true);
								transform.GetChild (0).gameObject.SetActive (false);
								transform.GetChild (1).gameObject.SetActive (false);
								PuddingBtn.SetActive (true);
								// Setting both to 20 matches no case, so nothing runs again even
								// on frames before the flag check skips the block.
								TutorialValue = 20;
								Iscase = 20;
						}
						break;   
		}//switchcase
		}
	}//updatefunction

	void OnMouseDown() {
	}

}
