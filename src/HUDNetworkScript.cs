using UnityEngine;
using UnityEngine.UI;

public class HUDNetworkScript : MonoBehaviour
{
    [SerializeField]
    Text sNetworkHeader;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        sNetworkHeader.text = LanguageTexte.Netzwerk;
    }
}
