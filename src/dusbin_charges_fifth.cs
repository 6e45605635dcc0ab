/*
 * Charges the player for items thrown away and shows star thresholds on a cash progress bar.
 * Update watches the static DataManager.isDustbinAnim flag, which is raised when a drink lands in
 * the bin, and clears it at once so each raise is counted once. It then plays a sound and adds the
 * number in the charge label to the saved dustbin_charges total. fillBarFunction turns the current
 * cash into a fraction of the level's maximum, and star_active lights up to three stars by that
 * fraction, with thresholds that rise for later levels.
 */
using UnityEngine;

public class dusbin_charges_fifth : MonoBehaviour
{
    int charger_amount;
    GameObject current_cash;
    GameObject charge;
    GameObject barFill;
    float barFill_value;
    float initial_BarValue;

    /// <summary>
    /// Looks up the bar, cash and charge objects each time it is enabled; the charge label is
    /// hidden but keeps its text, which Update reads.
    /// </summary>
    void OnEnable()
    {
        barFill = GameObject.Find("BarFill");
        current_cash = GameObject.Find("current_cash");
        charge = transform.FindChild("charge").gameObject;
        charge.SetActive(false);
    }
    void Update()
    {
        if (DataManager.isDustbinAnim)
        {
            DataManager.isDustbinAnim = false;
            NewSoundController.Static.Play_dustbinThrow();
            // Convert.ToInt32 parses the label text; a drink writes 5 there before raising the
            // flag, so a saved total of 10 becomes 15.
            charger_amount = System.Convert.ToInt32(charge.transform.GetComponent<GUIText>().text);
            PlayerPrefs.SetInt("dustbin_charges", PlayerPrefs.GetInt("dustbin_charges") + charger_amount);
        }
    }
    void fillBarFunction()
    {
        // Fill is cash divided by the level maximum, e.g. 300 of 600 gives 0.5.
        barFill_value = (float)onCashClick_fifth.currentCashAmount / DataManager.levelMaximumMoney;
        barFill.GetComponent<UI2DSprite>().fillAmount = barFill_value;
        star_active();
    }
    void star_active()
    {
        // Levels up to 5 show stars at 0.5, 0.7 and 0.9. Each star is switched on or off
        // explicitly, so a fill that drops below a threshold hides that star again.
        if (level_fifth.selected_level <= 5)
        {
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.5f)
            {
                barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
            {
                barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
            {
                barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(false);
            }
        }
        else if (level_fifth.selected_level > 5 && level_fifth.selected_level <= 35)
        {
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.6f)
            {
                barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
            {
                barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.9f)
            {
                barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(false);
            }
        }
        else if (level_fifth.selected_level > 35)
        {
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.7f)
            {
                barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.8f)
            {
                barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(false);
            }
            if (barFill.GetComponent<UI2DSprite>().fillAmount >= 0.95f)
            {
                barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(true);
            }
            else
            {
                barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(false);
            }
        }
    }
}
