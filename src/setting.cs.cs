/*
 * Keeps two settings in PlayerPrefs and mirrors them in tick marks, toggle objects and
 * AudioListener.volume. The control mode is stored under "Control" as 0, 1 or 2, and sound is
 * stored under "Sound" as 0 for on and 1 for off.
 */
using UnityEngine;

public class setting : MonoBehaviour
{

    public GameObject SoundOn;
    public GameObject SoundOf;

    public GameObject OnClickUI;

    public GameObject OnClickSteering;

    public GameObject OnClickTilt;


    public GameObject UITick;
    public GameObject SteeringTick;
    public GameObject TiltTick;


    // Use this for initialization
    void Start()
    {
        // Replays the saved choice through the button handlers, which also save it again. A
        // missing key reads as 0, so a first run picks the UI mode; any other value leaves the
        // ticks as the scene set them.
        if (PlayerPrefs.GetInt("Control") == 0)
        {
            OnClickUiButton();
        }
        else if (PlayerPrefs.GetInt("Control") == 1)
        {
            OnClickSteeringButton();
        }

        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            OnClickTiltButton();
        }


        // This also reads as 0 by default, so sound starts on with the global volume at 1.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            OnClickSoundon();
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            OnClickSoundof();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void OnClickUiButton()
    {
        UITick.SetActive(true);
        SteeringTick.SetActive(false);
        TiltTick.SetActive(false);
        PlayerPrefs.SetInt("Control", 0);

    }


    public void OnClickSteeringButton()
    {

        UITick.SetActive(false);
        SteeringTick.SetActive(true);
        TiltTick.SetActive(false);
        PlayerPrefs.SetInt("Control", 1);
    }

    public void OnClickTiltButton()
    {
        UITick.SetActive(false);
        SteeringTick.SetActive(false);
        TiltTick.SetActive(true);
        PlayerPrefs.SetInt("Control", 2);
    }

    public void OnClickSoundon()
    {
        // While sound is on, SoundOf is the visible object; OnClickSoundof does the reverse.
        SoundOf.SetActive(true);
        SoundOn.SetActive(false);
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("Sound", 0);


    }

    public void OnClickSoundof()
    {
        SoundOf.SetActive(false);
        SoundOn.SetActive(true);
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("Sound", 1);


    }

}
