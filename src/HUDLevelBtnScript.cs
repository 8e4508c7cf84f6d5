using UnityEngine;



    /// <summary>

    /// Bestimmt Level-Wechsel für HUD-Level

    /// </summary>

    public class HUDLevelBtnScript : MonoBehaviour

    {

        [SerializeField] SpriteRenderer hButton;



        [SerializeField] Sprite tButtonGo;

        [SerializeField] Sprite tButtonCheck;

        [SerializeField] AudioClip aButtonKlick;



        Color cOriginalColor;



        bool bAktive;



        [SerializeField] int nAktuellLevel = 1;

        [SerializeField] int nNextMenu = 6;



        Color cOverColor = Color.red;

    /// <summary>

    /// GO- bzw. Check-Button wird eingebucht

    /// </summary>

    void Start()

        {

            if (GlobalVar.globalNextLevel > GlobalVar.globalLevel)

            {

                GlobalVar.globalLevel = GlobalVar.globalNextLevel;



            }



            if (GlobalVar.globalLevel == nAktuellLevel)

            {



                hButton.GetComponent<SpriteRenderer>().sprite = tButtonGo;



                bAktive = true;

            }

            else if (GlobalVar.globalLevel > nAktuellLevel)

            {



                hButton.GetComponent<SpriteRenderer>().sprite = tButtonCheck;



            }

            cOriginalColor = hButton.material.color;



        }



        // Update is called once per frame

       /// <summary>

       /// Update:  Wird in diesem Skript nicht genutzt

       /// </summary>

        void Update()

        {



        }

    


    /// <summary>

    /// Wenn HandScript auf Button ist, wird die Farbe geändert

    /// </summary>

    void OnVRMove()

        {

            if (bAktive == true)

            {

                hButton.material.color = cOverColor;

            }

        }

    

    /// <summary>

    /// Wenn HandScript Click auf Button, wird Lokale-Level-Variable der Globalen übergeben

    /// </summary>

    void OnVREnter()

        {



            if (bAktive == true)

            {



                AudioSource.PlayClipAtPoint(aButtonKlick, transform.position, 1f);



                GlobalVar.globalLevel = nAktuellLevel;



                GlobalVar.globalMenu = nNextMenu;



                OnVRExit();

            }

        }
    /// <summary>

    /// Wenn HandScript keine Klick auf Button, wird aus der Buttonfarbe zur ursprüngliche Farbe geändert 

    /// </summary>

    void OnVRExit()

        {

            hButton.material.color = cOriginalColor;

        }



    }
