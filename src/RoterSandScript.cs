using UnityEngine;


public class RoterSandScript : MonoBehaviour
{


    [SerializeField]
    private Transform hFlieger;
    private bool bZielErreicht;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector3.Distance( hFlieger.position,transform.position );
        // Counts once, when hFlieger first comes within 300 units; the flag blocks repeats.
        if( distance < 300 && (bZielErreicht == false) )
        {
            GlobalVar.globalZielErreicht = GlobalVar.globalZielErreicht +1;    
            bZielErreicht = true;
        }
    }
}
