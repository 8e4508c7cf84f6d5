/*
 * Once the plane comes within 400 units of the target, marks the goal reached, adds 200 points and
 * swaps the level music for the success sound.
 */
using UnityEngine;

public class Level1StoryScript : MonoBehaviour
{
    [SerializeField]
    private Transform hFlieger;
    [SerializeField]
    private Transform hZiel;

    [SerializeField]
    private AudioSource aLevelgSound;
    [SerializeField]
    private AudioSource aErfolgSound;

    private bool bZielErreicht;

    // Start is called before the first frame update
    void Start()
    {
        aErfolgSound.Stop();
        aLevelgSound.Play();
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector3.Distance(hFlieger.position, hZiel.position);

        // Without bZielErreicht the 200 points would be added again on every frame spent inside
        // the radius.
        if (distance < 400f && !bZielErreicht)
        {
            GlobalVar.globalZielErreicht = 1;
            GlobalVar.globalPunkte += 200;
            aLevelgSound.Stop();
            aErfolgSound.Play();
            bZielErreicht = true;
        }
    }
}
