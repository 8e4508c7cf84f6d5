/*
 * Shows damage on the aircraft from global state. Below 15 life it starts the fire and
 * aExplosionMotorSound once. After a failed mission it spawns an explosion, hides the model and
 * cockpit, and shows hStukaExplosion in their place.
 */
using UnityEngine;


public class StukaExplosionScript : MonoBehaviour
{
    [SerializeField]
    private GameObject hExplosion;   //Missel Explosion prefab
    [SerializeField]
    private GameObject hStukaModel;   
    [SerializeField]
    private GameObject hStukaCockpit;   
    [SerializeField]
    private GameObject hStukaExplosion;   
    [SerializeField]
    private ParticleSystem hFire1;
    [SerializeField]
    private AudioSource aExplosionMotorSound;

    private bool bAbschuss;
    private bool bFire;
// Use this for initialization
    void Start()
    {
        // The sound stays silent until the life threshold is crossed.
        aExplosionMotorSound.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        // bFire keeps the effect from restarting every frame.
        if (GlobalVar.globalLeben < 15 && bFire == false)
        {
            hFire1.Play();
            hFire1.gameObject.SetActive(true);
            aExplosionMotorSound.Play();
            bFire = true;
        }
        // bAbschuss makes the destruction sequence run only once.
        if (GlobalVar.globalMissionFehlgeschlagen == true && bAbschuss == false)
        {
            GameObject explosionIns = Instantiate(hExplosion, transform.position, transform.rotation);
            explosionIns.SetActive(true);
            Destroy(explosionIns, 2);
            hStukaModel.gameObject.SetActive(false);
            hStukaCockpit.gameObject.SetActive(false);
            hStukaExplosion.gameObject.SetActive(true);
            bAbschuss = true;
        }
    }
}
