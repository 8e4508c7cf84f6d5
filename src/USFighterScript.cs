/*
 * Moves one enemy fighter along negative z on each physics step. Missile hits only lower the
 * slider, and FixedUpdate reads the slider to pick a stage: under 50 it burns with the destroyed
 * texture; under 5 it scores, explodes once and starts sinking. Once y drops below 0 the object is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class USFighterScript : MonoBehaviour
{
    
    [SerializeField] private GameObject hExplosion;
    [SerializeField] private ParticleSystem hFire1;
    [SerializeField] private Camera hCam;
    [SerializeField] private Canvas hProgressbar;
    [SerializeField] private Slider hSlider;
    [SerializeField] private Texture hTextureDestroy;
    [SerializeField] private GameObject hPunkte;
    [SerializeField] private AudioSource aAbschussSource;
    
    [SerializeField] private float nSpeed = 0.3f;
    [SerializeField] private float nTrefferFaktor = 20;

    /// <summary>
    /// Total damage taken and starting health; the slider shows their difference.
    /// </summary>
    private float nCoutTreffer = 0,nLife = 100;    
    private int nTreffer = 0;
    /// <summary>
    /// Guards the one-time kill reward.
    /// </summary>
    private bool bAbschuss = false;
    /// <summary>
    /// Sink per fixed step; stays 0 until the kill.
    /// </summary>
    private float nAbsturtzY = 0;
    /// <summary>
    /// Makes the texture swap happen only once.
    /// </summary>
    private bool bTextureWechsel = false;

    // Start is called before the first frame update
    void Start()
    {
        aAbschussSource.Stop();
        hFire1.Stop();

        bAbschuss =  false;
        nTreffer = 0;
        nAbsturtzY = 0;
    }

    void FixedUpdate()
    {
        // Turns the health bar to face the camera.
        hProgressbar.transform.LookAt(hCam.transform.position);

        // Texture change
        if (hSlider.value < 50)
        {
            hFire1.Play();
            hFire1.gameObject.SetActive(true);

            if (hFire1.gameObject.transform.position.y < 1) { hFire1.Stop(); }
            
            // The texture is set on the first damaged step only.
            if(bTextureWechsel == false) 
            {
                gameObject.GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
                bTextureWechsel = true;
            }
        }

        if (hSlider.value < 5)
        {
            // nAbsturtzY becomes 0.1 only below, so the nose-down pitch starts on the step after
            // the kill.
            if (nAbsturtzY > 0)
            {
                transform.Rotate(-(Time.deltaTime * 5), 0, 0);
            }

            hProgressbar.gameObject.SetActive(false);
            
            // nTreffer goes 0, 1, 2, so the explosion below spawns in a single step only.
            if (nTreffer == 0) { nTreffer = 1; }
            
            // Kill count, sound, 200 points and the score popup happen once per fighter.
            if (bAbschuss == false)
            {
                GlobalVar.globalAbschuss++;
                aAbschussSource.Play();
                nAbsturtzY = 0.1f;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + 200;
                var clone = Instantiate(hPunkte, transform.position, transform.rotation);
                clone.SetActive(true);
                Destroy(clone, 5);
                bAbschuss = true;
            }
        }

        if (nTreffer== 1)
        {
            var clone = Instantiate(hExplosion, transform.position, transform.rotation);
            clone.SetActive(true);
            Destroy(clone, 2);            
            nTreffer = 2;
        }


        if (transform.position.y < 0)
        {
            Destroy(this);
            Destroy(gameObject);
        }

        // Moves nSpeed along -z each fixed step and, once shot down, also 0.1 down.
        transform.position = new Vector3(transform.position.x, transform.position.y - nAbsturtzY, transform.position.z - nSpeed);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        // Instantiated missiles carry the "(Clone)" suffix, so both names are matched.
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel")
        {
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;
            // With nTrefferFaktor 20 the slider reads 80, 60 and 40 after three hits (fire stage)
            // and 0 after five (shot down); once it is at 0, no further writes happen.
            if(hSlider.value > 0) { hSlider.value = nLife - nCoutTreffer; }
        }
    }
}
