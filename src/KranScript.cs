/*
 * A target that takes damage from missile hits. Its slider is the health bar and is turned toward
 * the camera. Below 50 it switches once to the damaged texture. Below 5 it spawns an explosion and
 * a points effect, adds 50 points and one destroyed target to GlobalVar, and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class KranScript : MonoBehaviour
{
    [SerializeField]
    private Camera hCam;
    [SerializeField]
    private Canvas hProgressbar;
    [SerializeField]
    private Slider hSlider;
    [SerializeField]
    private Texture hTextureDestroy;
    [SerializeField]
    private GameObject hExplosion;
    [SerializeField]
    private GameObject hPunkte;

    [SerializeField]
    private float nTrefferFaktor = 10f;
    /// <summary>
    /// Starting health; the slider is set to this value minus the summed hit damage.
    /// </summary>
    private float nLife = 100;

    private float nCoutTreffer;
    private bool bTextureWechsel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void LateUpdate()
    {
        hProgressbar.transform.LookAt(hCam.transform.position);

        if (hSlider.value < 50f && !bTextureWechsel)
        {
            GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
            bTextureWechsel = true;
        }

        // Destroy takes effect at the end of the frame, so this block runs only once before the
        // object is gone.
        if (hSlider.value < 5)
        {
            GameObject go = Instantiate(hExplosion, transform.position, transform.rotation);
            go.SetActive(true);
            Destroy(go, 8);

            GlobalVar.globalPunkte += 50;
            GlobalVar.globalZielObjekte++;
            GameObject goPunkte = Instantiate(hPunkte, transform.position, transform.rotation);
            goPunkte.SetActive(true);
            Destroy(goPunkte, 5);

            Destroy(this);
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        // Matches missiles by name: copies made by Instantiate carry the "(Clone)" suffix, and the
        // prefab itself does not.
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel")
        {
            // Damage adds up per hit: with a factor of 10, four hits set the slider to 100 - 40 =
            // 60.
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;

            if (hSlider.value > 0)
                hSlider.value = nLife - nCoutTreffer;
        }
    }
}
