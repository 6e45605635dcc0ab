/*
 * Runs a six-day login bonus streak kept in PlayerPrefs: the current day number, one status per
 * slot, and the time of the last claim. Start loads or seeds this state, and once a claim time
 * exists, CheckBonus compares calendar days, resets a broken streak and shows the panel. A tap on
 * a claimable slot sets the coin amount in DailyBonus, which then calls Clicked_Bonus_Button_Ok to
 * advance the streak, pay out and restamp the claim time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Daily_Bonus_Controller : MonoBehaviour {
	public GameObject dailyBonus;
	public GameObject homeCoinLbl;
	public GameObject coin;
    public Sprite ActiveClaim;
    public Sprite NotActiveClaim;
	
	private DateTime installationDate;
	private DateTime currentDate;
	
	// amount coin varible
	private int bonusCoin;
	
	// button claim type string
	private GameObject daily_bonus_claim;
	
	/// <summary>
	/// 1-based position in the streak; the coin switch in DailyBonus reads this field, not the
	/// tapped slot.
	/// </summary>
	int DateNo=1;
	
	/// <summary>
	/// One entry per slot: 0 locked, 1 claimable, 2 claimed; a fresh streak has only slot 1
	/// claimable.
	/// </summary>
	int[] DayStatus ={1,0,0,0,0,0};
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("DayNo")){
			PlayerPrefs.SetInt("DayNo",1);
			DateNo=PlayerPrefs.GetInt("DayNo");
		}else{
			DateNo=PlayerPrefs.GetInt("DayNo");
		}
		if(!PlayerPrefs.HasKey("DayStatus")){
			PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
		}else{
			DayStatus=PlayerPrefsX.GetIntArray("DayStatus");
		}
		NGUITools.SetActive(dailyBonus, false);
	
		// With no stored claim time, the first run only records the current time, so no bonus
		// appears until a later calendar day.
		if (!PlayerPrefs.HasKey ("CurDate3")) {  
			installationDate = System.DateTime.Now;
			PlayerPrefs.SetString ("CurDate3", installationDate.ToBinary ().ToString ());
	
			NGUITools.SetActive(dailyBonus, false);

		} else {
			installationDate = System.DateTime.FromBinary (Convert.ToInt64 (PlayerPrefs.GetString ("CurDate3")));
			CheckBonus ();
		
			}

	}
	
	private void CheckBonus(){
		currentDate=System.DateTime.Now.Date;
		// Both dates are cut to midnight, so a claim at 23:59 and a launch at 00:01 count as one
		// day apart.
		TimeSpan differnce=currentDate.Subtract(installationDate.Date);

		// A gap of two or more days breaks the streak and returns to day 1; the next block still
		// opens the panel.
		if (differnce.Days > 1) {   // 1 day
			DateNo=1;
			PlayerPrefs.SetInt("DayNo",DateNo);
			for(int i=0;i<DayStatus.Length;i++){
				if(i==0){
					DayStatus[i]=1;
				}else{
					DayStatus[i]=0;
				}
				PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
			}
		}
		// The tags set here are what DailyBonus checks on a tap, so the styling also controls
		// which slots can pay out.
		if (differnce.Days >= 1) {  // 1 day
            NGUITools.SetActive(dailyBonus, true);
			NewSoundController.Static.Play_popUpin();
			for(int i=0;i<DayStatus.Length;i++){
				if(DayStatus[i]==0){
                    
                    dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D=NotActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Deactivate";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text=string.Empty;
				}else if(DayStatus[i]==1){
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D=ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claim";
				
					dailyBonus.transform.FindChild("prompt/Page_1/InApp"+(i+1).ToString()+"/Animicon").gameObject.SetActive(true);
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text="Claim";
				}else if(DayStatus[i]==2){
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetComponent<UI2DSprite>().sprite2D=ActiveClaim;
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).tag="Claimed";
					dailyBonus.transform.Find("prompt/Page_1").GetChild(i).GetChild(1).GetChild(0).GetComponent<UILabel>().text="Claimed";
				}
			}
			
			
		}
	}
	
	public void Clicked_Bonus_Button_Ok(){
		NewSoundController.Static.Play_btnclick();
	  
		DateNo=PlayerPrefs.GetInt("DayNo");
		// Counting can reach 7, and the guard below keeps that value from indexing the array. For
		// example, DayNo 3 becomes 4, and slot 4 (index 3) turns claimable.
		if(DateNo<=DayStatus.Length)
			DateNo++;
		PlayerPrefs.SetInt("DayNo",DateNo);
		if(DateNo<=DayStatus.Length)
			DayStatus[DateNo-1]=1;
		PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
		if (DateNo >= 7) {
			DateNo=1;
			PlayerPrefs.SetInt("DayNo",DateNo);
			for(int i=0;i<DayStatus.Length;i++){
				if(i==0){
					DayStatus[i]=1;
				}else{
					DayStatus[i]=0;
				}
				PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
			}
		}
	  	// Pays bonusCoin, which DailyBonus sets just before calling here; the new stamp keeps the
	  	// panel closed until a later calendar day.
	  	PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + bonusCoin);
		// claim the bonus and change the date time
		installationDate = System.DateTime.Now;
		PlayerPrefs.SetString ("CurDate3", installationDate.ToBinary().ToString());
	}
	public void dailyBonusCrossBtn(){
		NewSoundController.Static.Play_btnclick();
        NGUITools.SetActive(dailyBonus, false);
	}
	private void DailyBonus (GameObject Day){
		// The slot number is the second underscore-separated part of the object name, so a name
		// like X_3 gives slot 3, which is index 2.
		string[] nameArr=Day.name.Split(new string[]{"_"},StringSplitOptions.None);
		int dayNumber=Convert.ToInt32(nameArr[1]);
		if(Day.tag=="Deactivate" || Day.tag=="Claimed"){
			return;
		}else if(Day.tag=="Claim"){
			// Day 1 pays 50 coins and day 6 pays 500.
			switch(DateNo){
			case 0:
				bonusCoin = 0;
				break;
			case 1:
				bonusCoin = 50;
				break;
			case 2:
				bonusCoin = 100;
				break;
			case 3:
				bonusCoin = 200;
				break;
			case 4:
				bonusCoin = 300;
				break;
			case 5:
				bonusCoin = 400;
				break;
			case 6:
				bonusCoin = 500;
				break;
			}
			DayStatus[dayNumber-1]=2;
			PlayerPrefsX.SetIntArray("DayStatus",DayStatus);
			Day.transform.GetChild(0).GetComponent<UILabel> ().text = "Claimed";
			Day.tag="Claimed";
			Clicked_Bonus_Button_Ok();
			// The labels refresh only when the 0.2 second tween ends, and they read the total
			// already saved by Clicked_Bonus_Button_Ok.
			LeanTween.move(dailyBonus.transform.FindChild("prompt/Page_1/InApp"+dayNumber.ToString()+"/Animicon").gameObject,homeCoinLbl.transform.position,0.2f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() => {
				homeCoinLbl.GetComponent<UILabel>().text=PlayerPrefs.GetInt ("Total_Cash").ToString () ;
				coin.GetComponent<UILabel>().text=PlayerPrefs.GetInt ("Total_Cash").ToString ();
			dailyBonus.transform.FindChild("prompt/Page_1/InApp"+dayNumber.ToString()+"/Animicon").gameObject.SetActive(false);
			});
		}
	}
}
