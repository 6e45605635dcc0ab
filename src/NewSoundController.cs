/*
 * Plays short game sound effects through a pair of AudioSources, reached through one static
 * handle. Each public Play_ method passes one clip, assigned in the inspector, to
 * swithAudioSources. That method plays nothing unless SoundBgHandler.isMusic is true, and
 * otherwise chooses whichever of the two sources is free. Static is set in Start, so the handle
 * can be used only after that. stopColdrinkSound silences both sources at once.
 */
using UnityEngine;

public class NewSoundController : MonoBehaviour
{

    /// <summary>
    /// Global handle to the instance. It stays null until Start runs, and if several instances
    /// exist the last one to start wins.
    /// </summary>
    public static NewSoundController Static = null;
    /// <summary>
    /// Needs at least two elements: index 0 is the main effects source, and index 1 takes clips
    /// while index 0 is busy.
    /// </summary>
    public AudioSource[] audioSources;

    public AudioSource bgAudio;
    public AudioClip foodReady;
    public AudioClip coinCollect;
    public AudioClip btnclick;
    public AudioClip clientPay;
    public AudioClip dustbinThrow;
    public AudioClip invalidItemTouch;
    public AudioClip platePlacing;
    public AudioClip star1;
    public AudioClip star2;
    public AudioClip star3;
    public AudioClip foodBurn;
    public AudioClip AddLemon;
    public AudioClip AddSouce;
    public AudioClip levelComplete;
    public AudioClip levelfail;
    public AudioClip itemBuy;
    public AudioClip itemUpgrade;
    public AudioClip popUpin;
    public AudioClip popUpclose;
    public AudioClip shutter_open;

    public AudioClip AddToBoiler;
	public AudioClip BoilerBegin;
	public AudioClip BoilMixStart;
	public AudioClip DrinkStart;
	public AudioClip NoodalPastaClk;
	public AudioClip PlatTap;
	public AudioClip TapleItemRefill;
	public AudioClip TimeOver;
    public AudioClip NewItemAppear;
    public AudioClip InGameStar1;
    public AudioClip InGameStar2;
    public AudioClip InGameStar3;

    // Use this for initialization
    void Start()
    {
        Static = this;
    }

    /// <summary>
    /// Each Play_ method is a parameterless wrapper that calls swithAudioSources with one clip, so
    /// adding a sound means adding a clip field and a matching wrapper.
    /// </summary>
    public void Play_shutter_open()
    {
        swithAudioSources(shutter_open);
    }

    public void Play_itemBuy()
    {
        swithAudioSources(itemBuy);
    }

    public void Play_itemUpgrade()
    {
        swithAudioSources(itemUpgrade);
    }

    public void Play_popUpclose()
    {
        swithAudioSources(popUpclose);
    }

    public void Play_popUpin()
    {
        swithAudioSources(popUpin);
    }

    public void Play_levelfail()
    {
        swithAudioSources(levelfail);
    }

    public void Play_levelComplete()
    {
        swithAudioSources(levelComplete);
    }

    public void Play_foodReady()
    {
        swithAudioSources(foodReady);
    }

    public void Play_coinCollect()
    {
        swithAudioSources(coinCollect);
    }

    public void Play_btnclick()
    {
        swithAudioSources(btnclick);
    }

    public void Play_clientPay()
    {
        swithAudioSources(clientPay);
    }

    public void Play_dustbinThrow()
    {
        swithAudioSources(dustbinThrow);
    }

    public void Play_invalidItemTouch()
    {
        swithAudioSources(invalidItemTouch);
    }

    public void Play_platePlacing()
    {
        swithAudioSources(platePlacing);
    }

    public void Play_star1()
    {
        swithAudioSources(star1);
    }

    public void Play_star2()
    {
        swithAudioSources(star2);
    }

    public void Play_star3()
    {
        swithAudioSources(star3);
    }

    public void Play_foodBurn()
    {
        swithAudioSources(foodBurn);
    }

    public void Play_AddLemon()
    {
        swithAudioSources(AddLemon);
    }

    public void Play_AddSouce()
    {
        swithAudioSources(AddSouce);
    }

    public void Play_AddToBoiler()
    {
        swithAudioSources(AddToBoiler);
    }

    public void Play_BoilerBegin()
    {
        swithAudioSources(BoilerBegin);
    }

    public void Play_BoilMixStart()
    {
        swithAudioSources(BoilMixStart);
    }

    public void Play_DrinkStart()
    {
        swithAudioSources(DrinkStart);
    }

    public void Play_NoodalPastaClk()
    {
        swithAudioSources(NoodalPastaClk);
    }

    public void Play_PlatTap()
    {
        swithAudioSources(PlatTap);
    }

    public void Play_TableItemRefill()
    {
        swithAudioSources(TapleItemRefill);
    }

    public void Play_TimeOver()
    {
        swithAudioSources(TimeOver);
    }

    public void Play_NewItemAppear()
    {
        swithAudioSources(NewItemAppear);
    }

    public void Play_InGameStar1()
    {
        swithAudioSources(InGameStar1);
    }
    public void Play_InGameStar2()
    {
        swithAudioSources(InGameStar2);
    }
    public void Play_InGameStar3()
    {
        swithAudioSources(InGameStar3);
    }

    /// <summary>
    /// Stops both effect sources, so it cuts whatever one-shot clips are playing on them, not only
    /// drink sounds.
    /// </summary>
    public void stopColdrinkSound()
    {
        audioSources[0].Stop();
        audioSources[1].Stop();
    }

    /// <summary>
    /// Plays the clip as a one-shot on the two-source pair. Nothing plays while the
    /// SoundBgHandler.isMusic flag is false.
    /// </summary>
    void swithAudioSources(AudioClip clip)
    {
        if (SoundBgHandler.isMusic)
        {
            // If source 0 is already playing, the clip goes to source 1 so the two overlap. For
            // example, a button click during a level-complete clip is routed to source 1. A null
            // source 0 skips both branches and plays nothing.
            if (audioSources[0] != null && audioSources[0].isPlaying)
            {
                audioSources[1].PlayOneShot(clip);
            }
            else if (audioSources[0] != null)
            {
                audioSources[0].PlayOneShot(clip);
            }
        }
    }
}
