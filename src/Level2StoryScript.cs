using UnityEngine;

public class Level2StoryScript : MonoBehaviour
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

        nTMPUntergang = GlobalVar.globalUntergang + 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (GlobalVar.globalUntergang >= nTMPUntergang && !bZielErreicht)
        {
            GlobalVar.globalZielErreicht = 1;
            aLevelgSound.Stop();
            aErfolgSound.Play();
            bZielErreicht = true;
        }
    }
}
