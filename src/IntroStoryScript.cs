/*
 * Plays a short intro beat: three seconds after Start it reveals ThisSprite and activates all four
 * explosion objects at the same time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroStoryScript : MonoBehaviour
{
    [SerializeField] GameObject ThisSprite;
    [SerializeField] GameObject hExplosion1;
    [SerializeField] GameObject hExplosion2;
    [SerializeField] GameObject hExplosion3;
    [SerializeField] GameObject hExplosion4;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(ViewSchuss());
    }

    // Update is called once per frame
    void Update()
    { }

    /// <summary>
    /// Everything happens after the single wait, so objects left inactive in the scene stay hidden
    /// until then.
    /// </summary>
    IEnumerator ViewSchuss()
    {
        yield return new WaitForSeconds(3);
        ThisSprite.gameObject.SetActive(true);

        hExplosion1.SetActive(true);
        hExplosion2.SetActive(true);
        hExplosion3.SetActive(true);
        hExplosion4.SetActive(true);
    }
}
