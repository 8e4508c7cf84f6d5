/*
 * Moves a flak projectile forward along its local z axis on each physics step and detonates it
 * once it comes within a radius of the hFlieger transform. Speed and radius are read from
 * GlobalVar at Start. A detonation counts a hit, and every third hit costs one life through the
 * shared reduction counter.
 */
using UnityEngine;

public class FlagMisselScript : MonoBehaviour
{
    [SerializeField] Transform hFlieger;
    [SerializeField] GameObject hExplosion;

    int nExplosionRadius;
    int nMisselSpeed;

    bool bTreffer;

    // Use this for initialization
    void Start()
    {
        bTreffer = false;

        nExplosionRadius = GlobalVar.globalMisselFlackRadius;
        nMisselSpeed = GlobalVar.globalMisselFlackSpeed;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // The int speed is applied in local space on each fixed step, so the projectile flies
        // along its own facing.
        transform.Translate(new Vector3(0.0f, 0.0f, nMisselSpeed));

        float distance = Vector3.Distance(hFlieger.position, transform.position);

        if (distance < nExplosionRadius)
        {
            if (bTreffer == false)
            {
                GameObject tExplosion = Instantiate(hExplosion, transform.position, transform.rotation);
                tExplosion.SetActive(true);
                
                Destroy(tExplosion, 2.0f);

                GlobalVar.globalTreffer++;

                GlobalVar.globalMisselTrefferReduz++;
                
                //Anzel der Treffer für einen Schadenpunkt
                if (GlobalVar.globalMisselTrefferReduz >= 3)
                {
                    GlobalVar.globalLeben--;
                    GlobalVar.globalMisselTrefferReduz = 0;
                }

                bTreffer = true;
                // Removing only this component stops further distance checks. The projectile
                // object itself stays in the scene.
                Destroy(this);
            }
        }
    }
}
