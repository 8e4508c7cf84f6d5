/*
 * Plays the level music and sets the flak range and reload values for the chosen difficulty. Once
 * the sinking counter rises by one since level start, it marks the goal reached and swaps the
 * music for the success sound.
 */
using UnityEngine;

public class Level3StoryScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource aLevelgSound;
    [SerializeField]
    private AudioSource aErfolgSound;

    private bool bZielErreicht;

    int nTMPUntergang;

    // Start is called before the first frame update
    void Start()
    {
        aErfolgSound.Stop();
        aLevelgSound.Play();

        // The hard difficulty uses a longer flak range and half the reload value.
        if (GlobalVar.globalOperationProfie)
        {
            GlobalVar.globalMisselFlackDistance = 600;
            GlobalVar.globalMisselFlackLadezeit = 100;
        }
        else
        {
            GlobalVar.globalMisselFlackDistance = 400;
            GlobalVar.globalMisselFlackLadezeit = 200;
        }

        // The goal is counted from the level-start value: 4 at start means the goal is reached at
        // 5.
        nTMPUntergang = GlobalVar.globalUntergang + 1;
    }

    // Update is called once per frame
    void Update()
    {
        // bZielErreicht keeps the sound swap from repeating on later frames.
        if (GlobalVar.globalUntergang >= nTMPUntergang && !bZielErreicht)
        {
            GlobalVar.globalZielErreicht = 1;
            aLevelgSound.Stop();
            aErfolgSound.Play();
            bZielErreicht = true;
        }
    }
}
