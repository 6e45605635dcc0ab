/*
 * Shows a persistent loading screen with a random tip, a fill bar and animated dots. Start
 * registers the static Instance, keeps the object across scene loads and loads main_home. While
 * the page is active, Update fills the bar over about 3 seconds and hides the page once it is
 * nearly full, and LoadingPageActive resets the bar and shows the page again.
 */
using System;
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	public GameObject LoadingPage;
	private float loadingTime;
	public GameObject LoadingBarFill;
	public UILabel LoadingLabel;
	public UILabel LoadingLabelSecond;
	private float LoadingCount;
	public GameObject BgPage;
	private float multiplierMaxTime=3;
	private int width=1280;
	private int height=800;
	public static LoadingScript Instance;
	public bool LoadingPageActiveValue;
	private string[] LoadingLabelText=new string[] {"Quality cooking takes time.", 
													"Upgrade machine to serve customers quickly.",
													"Double tap on plate dish to throw it away.",
													"All you have to do is to tap.",
													"Customers who comes first will be served first.",
													"You need to restock ready to serve items when they get served.",
													"Some time you need to play a level again and again to get three star.",
													"Upgrade your machines and foods to earn 3 stars.",
													"In app purchases helps you to outperform and makes the game more enjoyable.",
													"Whenever you stucked on a level try to take some rest ,upgrade items ,play some previous levels and hit hard again"};
	
	// Use this for initialization
	void OnEnable(){
		// The splash is resized to the background sprite whenever that sprite reports a change.
		BgPage.GetComponent<UI2DSprite>().onChange += OnDimensionChanged;
	}
	void OnDimensionChanged ()
	{   
		if (BgPage != null) {
			width = BgPage.GetComponent<UI2DSprite>().width;
			height = BgPage.GetComponent<UI2DSprite>().height;
			LoadingPageDimension (width, height);
		}
	}
	public void LoadingPageDimension(int width, int height){
		LoadingPage.transform.FindChild("Splash").GetComponent<UI2DSprite>().SetDimensions(width,height);
	}
	void Start () {
		Instance = this;
		// Kept across scene loads so Instance and the loading page stay usable after main_home
		// loads.
		DontDestroyOnLoad(this.gameObject);
		LoadingLabel.text=".";
		int RandomNo=UnityEngine.Random.Range(0,LoadingLabelText.Length);
		LoadingLabelSecond.text=LoadingLabelText[RandomNo];
		Application.LoadLevel("main_home");
	}
	// Update is called once per frame
	void Update () {
		if(LoadingPage.activeSelf){
			loadingTime+=Time.deltaTime;
			// After 1.5 seconds multi is 0.5 and the bar is half full; Lerp clamps, so the fill
			// never goes past 1.
			float multi=loadingTime/multiplierMaxTime;
			LoadingBarFill.GetComponent<UI2DSprite>().fillAmount=Mathf.Lerp(0f,1f,multi);
			// LoadingCount counts frames from 0 up to 91 and then wraps, so the label shows one,
			// two and three dots, changing every 30 frames.
			if(LoadingCount==0){
				LoadingLabel.text=".";
			}else if(LoadingCount==30){
				LoadingLabel.text="..";
			}else if(LoadingCount==60){
				LoadingLabel.text="...";
			}
			if(LoadingCount<91)
			LoadingCount++;
			else 
			LoadingCount=0;
			// Since 0.98 × 3 = 2.94, the page closes itself about 2.94 seconds after it opens.
			if(LoadingBarFill.GetComponent<UI2DSprite>().fillAmount>0.98f){
				LoadingPageDeActive();
			}
		}
	}
	public void LoadingPageDeActive(){
		LoadingPageActiveValue=false;
		LoadingPage.SetActive(false);
		LoadingLabel.text="...";
		LoadingBarFill.GetComponent<UI2DSprite>().fillAmount=1;
	}
	public void LoadingPageActive(){
		LoadingPageActiveValue=true;
		LoadingPage.SetActive(true);
		LoadingLabel.text="...";
		LoadingBarFill.GetComponent<UI2DSprite>().fillAmount=0;
		int RandomNo=UnityEngine.Random.Range(0,LoadingLabelText.Length);
		LoadingLabelSecond.text=LoadingLabelText[RandomNo];
		loadingTime=0f;
		multiplierMaxTime=3;
	}
	void OnLevelWasLoaded(int level){
		if(LoadingPage.activeSelf){
			multiplierMaxTime=3;
		}
	}
}
