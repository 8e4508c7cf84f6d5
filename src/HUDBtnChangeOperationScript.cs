using UnityEngine;



    /// <summary>

    /// Verwaltet "HUD-OP-Btn"

    /// </summary>

    public class HUDBtnChangeOperationScript : MonoBehaviour

    {



        Color cOriginalColor;

        SpriteRenderer mRenderer;





        [SerializeField] AudioClip aButtonKlick;



        [SerializeField] Color cOverColor = Color.red;



        [SerializeField] int nOperation = 1;


    /// <summary>

    /// Initialisierung

    /// </summary>

    void Start()

        {

            mRenderer = GetComponent<SpriteRenderer>();

            cOriginalColor = mRenderer.material.color;

        }



        // Update is called once per frame



       /// <summary>

       ///Update:  Wird in diesem Skript nicht genutzt

       /// </summary>

        void Update()

        {



        }

    


    /// <summary>

    /// Wenn HandScript auf Button ist, wird die Farbe geändert

    /// </summary>

    void OnVRMove()

        {

            mRenderer.material.color = cOverColor;

    }


    /// <summary>

    /// Wenn HandScript Click auf Button, wird aus dem Button eine Globale Variable

    /// </summary>

    void OnVREnter()

        {



            AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);

            GlobalVar.globalOperation = nOperation;

        }


    /// <summary>

    /// Wenn HandScript keine Klick auf Button, wird aus der Buttonfarbe zur ursprüngliche Farbe geändert 

    /// </summary>

    void OnVRExit()

        {

            mRenderer.material.color = cOriginalColor;

        }

    }
