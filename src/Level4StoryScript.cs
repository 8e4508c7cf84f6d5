/*
 * Plays the level music and sets the flak range and reload values for the chosen difficulty. Once
 * the score has grown by 100 since level start, it marks the goal reached and swaps the music for
 * the success sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4StoryScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource aLevelgSound;
    [SerializeField]
    private AudioSource aErfolgSound;

    private bool bZielErreicht;
    private int tmpPunkte;

    // Start is called before the first frame update
    void Start()
    {
        aErfolgSound.Stop();
        aLevelgSound.Play();

        // The target is set from the score at level start: 250 at start means the goal is reached
        // at 350 or more.
        tmpPunkte = GlobalVar.globalPunkte + 100;

        // The hard difficulty uses a longer flak range and half the reload value.
        if (GlobalVar.globalOperationProfie)
        {
            GlobalVar.globalMisselFlackDistance = 700;
            GlobalVar.globalMisselFlackLadezeit = 100;
        }
        else
        {
            GlobalVar.globalMisselFlackDistance = 400;
            GlobalVar.globalMisselFlackLadezeit = 200;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // bZielErreicht keeps the sound swap from repeating on later frames.
        if (GlobalVar.globalPunkte >= tmpPunkte && !bZielErreicht)
        {
            GlobalVar.globalZielErreicht = 1;
            aLevelgSound.Stop();
            aErfolgSound.Play();
            bZielErreicht = true;
        }
    }
}
