/*
 * Moves a missile forward every physics step and resolves it in one of two ways: a water splash
 * once it drops below height 1, or an explosion on a collision when a collider on hPlayerMask lies
 * within nExplosionRadius. The bTreffer flag lets only one of these outcomes run. A collision with
 * any object other than the four named ones adds one point to GlobalVar.globalPunkte.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
public class MisselScript : MonoBehaviour
{
    public LayerMask hPlayerMask;
    public GameObject hExplosion;
    public GameObject hTrefferWasser;
    public  int nExplosionRadius;
    bool bTreffer;
    private void Start()
    {
        bTreffer = false;
        // The value set in the inspector is replaced by the global radius at start.
        nExplosionRadius = GlobalVar.globalMisselRadius;
    }
    void FixedUpdate()
    {
        // Moves 10 units along local z per physics step, with no time scaling.
        transform.Translate(new Vector3(0, 0, 10));
        if (transform.position.y < 1 && bTreffer == false)
        {
            GameObject explosionIns = Instantiate(hTrefferWasser, new Vector3(transform.position.x, 0.2f, transform.position.z), Quaternion.identity);
            explosionIns.SetActive(true);
            Destroy(explosionIns, 2);
            bTreffer = true;
            // Removes only this component, so movement stops but the GameObject stays in the
            // scene.
            Destroy(this);
        }
    }

    void OnCollisionEnter(Collision other){
       // If no hPlayerMask collider lies within the radius, the loop never runs and the collision
       // is ignored. If there are several, bTreffer limits the effect to the first pass.
       Collider[] hitColliders = Physics.OverlapSphere(transform.position, nExplosionRadius, hPlayerMask);
        for(int i=0;i< hitColliders.Length; i++){
        if(bTreffer == false){
            GameObject explosionIns = Instantiate(hExplosion, transform.position, transform.rotation);
            explosionIns.SetActive(true);
            Destroy(explosionIns, 4);
            if((other.gameObject.name != "rotersand")
            && (other.gameObject.name != "Grafzeppelin")
            && (other.gameObject.name != "schwabenland")
            && (other.gameObject.name != "u1"))
            {
                GlobalVar.globalPunkte = GlobalVar.globalPunkte +1;   
            }
            Destroy(this);
            bTreffer = true;
        }
        }
    }
}
