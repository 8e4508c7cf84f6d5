/*
 * On the space key or the controller's index trigger, and only while the scroll menu is closed,
 * fires a missile. It spawns a copy of the missile prefab at this transform, removes it after 3
 * seconds, plays the shot sound and muzzle particles, and counts the shot in GlobalVar.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class KanoneScript : MonoBehaviour
{
    [SerializeField]
    private GameObject hMissel;
    [SerializeField]
    private AudioClip aShoot;
    [SerializeField]
    private ParticleSystem ps;

    // Start is called before the first frame update
    void Start()
    {
        ps.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        if ((Input.GetKeyDown(KeyCode.Space) || OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active)) && !GlobalVar.globalViewScrollMenu)
        {
            GameObject go = Instantiate(hMissel, transform.position, transform.rotation);
            go.SetActive(true);
            Destroy(go, 3);

            AudioSource.PlayClipAtPoint(aShoot, transform.position, 1f);

            // Stopping before Play restarts the effect on each shot, even while the previous one
            // is still running.
            ps.Stop();
            ps.Play();

            GlobalVar.globalSchuss += 1;
        }
    }
}
