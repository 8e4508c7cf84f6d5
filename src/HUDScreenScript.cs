/*
 * Each frame writes the flight model's heading, altitude and pitch into GlobalVar and shows the
 * remaining life on a slider. It also drives the landing lights and the altitude warning. Start
 * sets the slider maximum to the life value at that moment.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDScreenScript : MonoBehaviour
{
    [SerializeField]
    private Rigidbody hFlightModel;
    [SerializeField]
    private Slider hSlider;


    [SerializeField]
    private Image hSignalLevelGreen;
    [SerializeField]
    private Image hSignalLevelRed;
    [SerializeField]
    private Image hSignalCockpitGreen;
    [SerializeField]
    private Image hSignalCockpitRed;

    [SerializeField]
    private AudioSource aSignalSound;

    private int nHoehe;
    private int nTimePeriod;

    // Start is called before the first frame update
    void Start()
    {

        hSlider.maxValue = GlobalVar.globalLeben;
        hSlider.value = GlobalVar.globalLeben;
    }

    // Update is called once per frame
    void Update()
    {
        hSlider.value = GlobalVar.globalLeben;

        GlobalVar.globalKompass = (int)hFlightModel.transform.localEulerAngles.y;
        GlobalVar.globalFlugHoehe = Mathf.RoundToInt(hFlightModel.transform.position.y);
        GlobalVar.globalHorizontX = (int)hFlightModel.transform.rotation.eulerAngles.x;

        // The green lights follow the landing flag that the landing trigger sets and clears.
        if (GlobalVar.globalLandung)
        {
            hSignalLevelGreen.enabled = true;
            hSignalCockpitGreen.enabled = true;
        }
        else
        {
            hSignalLevelGreen.enabled = false;
            hSignalCockpitGreen.enabled = false;
        }

        nHoehe = Mathf.RoundToInt(hFlightModel.transform.position.y);

        // Outside the 3 to 300 range the counter counts frames, and every 101st frame takes 10
        // life. The counter is not reset when the plane returns to range, so it carries over to
        // the next excursion.
        if (nHoehe < 3 || nHoehe > 300)
        {
            nTimePeriod++;

            if (nTimePeriod > 100)
            {
                GlobalVar.globalLeben -= 10;
                nTimePeriod = 0;
            }

            hSignalLevelRed.enabled = true;
            hSignalCockpitRed.enabled = true;
            // Only the volume changes here: 0.8 out of range and 0 inside it. The sound is neither
            // started nor stopped.
            aSignalSound.volume = 0.8f;
        }
        else
        {
            hSignalLevelRed.enabled = false;
            hSignalCockpitRed.enabled = false;
            aSignalSound.volume = 0;
        }
    }
}
