/*
 * Drives a ship that moves along −z every physics step and takes damage from missile collisions.
 * OnCollisionEnter raises the hit counter and writes the remaining life to the slider. FixedUpdate
 * reads that slider to start the fires, swap the texture, and finally sink the ship, add 500
 * points and count it in GlobalVar.globalUntergang. The hit counter also queues extra explosions,
 * and the object removes itself once it sinks below y −150.
 */
using UnityEngine;
using UnityEngine.UI;
public class POWMainScript : MonoBehaviour
{
    [SerializeField]
    private GameObject hExplosion;   
    [SerializeField]
    private GameObject hFoam;   
    [SerializeField]
    private Camera hCam;    
    [SerializeField]
    private Canvas hProgressbar;  
    [SerializeField]
    private Slider hSlider;   
    [SerializeField]
    private Texture hTextureDestroy;   
    [SerializeField]
    private ParticleSystem hFire1;
    [SerializeField]
    private ParticleSystem hFire2;
    [SerializeField]
    private GameObject hPunkte;
    [SerializeField]
    private AudioSource aUntergangSource;

    [SerializeField]
    private float nSpeed = 0.1f;
    /// <summary>
    /// Starting life; the slider shows nLife minus the hit counter.
    /// </summary>
    private float nLife = 100;

    [SerializeField]
    private float nTrefferFaktor = 0.5f;  

    private float nCoutTreffer;
    private int nCoutUntergang;
    private bool bTreffer;
    private bool bUntergang;
    private float nUntergangY;
    private bool bTextureWechsel;
    
    void Start()
    {
        aUntergangSource.Stop();
        hFire1.Stop();
        hFire2.Stop();
        bUntergang = false;
        bTreffer = false;
        nUntergangY = 0;
    }
    void FixedUpdate(){
        if (bTreffer){
            // Offsets the explosion between −20 and +10 along z, so repeated blasts spread along
            // the hull.
            float TrefferMuster = Random.Range (0f, 30f);
            GameObject explosionIns = Instantiate(hExplosion, new Vector3(transform.position.x, transform.position.y, transform.position.z + (TrefferMuster-20)), transform.rotation);
            explosionIns.SetActive(true);
            Destroy(explosionIns, 8);
            bTreffer = false;
        }
        if(nCoutTreffer > 10)
        {
            // Fires on exact multiples of 20 or 20.5. Example with nTrefferFaktor 0.5: the 40th
            // hit makes the counter 20, an explosion is queued and the counter jumps to 21, so the
            // same value does not fire again on the next step.
            if((nCoutTreffer % 20 == 0) || (nCoutTreffer % 20.5f == 0))
            {
            bTreffer = true;
            nCoutUntergang++;
            nCoutTreffer = nCoutTreffer + (nTrefferFaktor*2);
            }
        }
        hProgressbar.transform.LookAt(hCam.transform.position);
        // Below 50 the first fire starts; below 20 the second fire and the damaged texture follow;
        // below 5 the ship sinks.
        if (hSlider.value < 50){
            hFire1.Play();
            hFire1.gameObject.SetActive(true);
            if (hFire1.gameObject.transform.position.y < 1){ hFire1.Stop(); }
        }
        if (hSlider.value < 20){
            hFire2.Play();
            hFire2.gameObject.SetActive(true);
            // bTextureWechsel makes the material swap happen only once.
            if (bTextureWechsel == false)
                {    GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
                    bTextureWechsel = true;
                }
            if (hFire2.gameObject.transform.position.y < 1){ hFire2.Stop(); }
        }
        if (hSlider.value < 5){
            // The tilt starts only after sinking has begun: Time.deltaTime degrees per step, about
            // 1° per second.
            if (nUntergangY > 0)
                transform.Rotate(Time.deltaTime, 0, 0); 
            hProgressbar.gameObject.SetActive(false);
            // Runs once: bUntergang guards the score, the sound and the sink speed of 0.03 units
            // per step.
            if(bUntergang == false)
            {    
                GlobalVar.globalUntergang = GlobalVar.globalUntergang +1; 
                aUntergangSource.Play();
                nUntergangY = 0.03f;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + 500;
                hFoam.gameObject.SetActive(false);
                GameObject explosionInsPNT = Instantiate(hPunkte, transform.position, transform.rotation);
                explosionInsPNT.SetActive(true);
                Destroy(explosionInsPNT, 5);
                bUntergang = true;
            }
        }
        // Forward travel and sinking are per physics step, with no time scaling.
        transform.position = new Vector3(transform.position.x, transform.position.y - nUntergangY, transform.position.z - nSpeed);
        if (transform.position.y < -150)
        {
            Destroy(this);
            Destroy(this.gameObject);
        }
    }
    void OnCollisionEnter(Collision collisionInfo){
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel"){
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;
            // Hits lower the slider only while it is still above zero.
            if (hSlider.value > 0){
                hSlider.value = (nLife-nCoutTreffer);
            }
        }
    }
}
