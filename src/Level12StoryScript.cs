/*
 * Plays the level music and sets the flak range and reload values for the chosen difficulty. Once
 * ten more target objects have been destroyed since level start, it marks the goal reached and
 * swaps the music for the success sound.
 */
using UnityEngine;

public class Level12StoryScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource aLevelgSound;
    [SerializeField]
    private AudioSource aErfolgSound;

    private bool bZielErreicht;

    int nTMPZielObjekte;

    // Start is called before the first frame update
    void Start()
    {
        aErfolgSound.Stop();
        aLevelgSound.Play();

        // The hard difficulty uses a longer flak range and half the reload value.
        if (GlobalVar.globalOperationProfie)
        {
            GlobalVar.globalMisselFlackDistance = 900;
            GlobalVar.globalMisselFlackLadezeit = 50;
        }
        else
        {
            GlobalVar.globalMisselFlackDistance = 700;
            GlobalVar.globalMisselFlackLadezeit = 100;
        }

        // The goal is counted from the level-start total: 3 at start means the goal is reached at
        // 13.
        nTMPZielObjekte = GlobalVar.globalZielObjekte + 10;
    }

    // Update is called once per frame
    void Update()
    {
        // bZielErreicht keeps the sound swap from repeating on later frames.
        if (GlobalVar.globalZielObjekte >= nTMPZielObjekte && !bZielErreicht)
        {
            GlobalVar.globalZielErreicht = 1;
            aLevelgSound.Stop();
            aErfolgSound.Play();
            bZielErreicht = true;
        }
    }
}
