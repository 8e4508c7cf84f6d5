/*
 * Counts missile hits on a silo and destroys it once its health slider falls below 5, adding 50
 * points and one target to GlobalVar.globalZielObjekte. OnCollisionEnter writes the slider, and
 * LateUpdate reads it while turning the bar toward the camera every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class SiloScript : MonoBehaviour
{
    [SerializeField]
    private Camera hCam;
    [SerializeField]
    private Canvas hProgressbar;
    [SerializeField]
    private Slider hSlider;
    [SerializeField]
    private GameObject hPunkte;    
    [SerializeField]
    private GameObject hExplosion;   

    private float nCoutTreffer;
    [SerializeField]
    private float nTrefferFaktor = 10;
    private float nLife = 100;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void LateUpdate()
    {
        hProgressbar.transform.LookAt(hCam.transform.position);
        if (hSlider.value < 5){  
            GameObject explosionIns = Instantiate(hExplosion, transform.position, transform.rotation);
            explosionIns.SetActive(true);
            Destroy(explosionIns, 8);   
            GlobalVar.globalPunkte = GlobalVar.globalPunkte + 50;    
            GlobalVar.globalZielObjekte = GlobalVar.globalZielObjekte +1;  
            GameObject explosionInsPNT = Instantiate(hPunkte, transform.position, transform.rotation);
            explosionInsPNT.SetActive(true);
            Destroy(explosionInsPNT, 5);
            // Destroying the object ends further LateUpdate calls, so the rewards are granted
            // once.
            Destroy(this);
            Destroy(this.gameObject);
        }
    }
    void OnCollisionEnter(Collision collisionInfo){
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel"){
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;
            if (hSlider.value > 0){
                hSlider.value = (nLife-nCoutTreffer);
            }
        }
    }
}
