/*
 * Shows the briefing picture for the current level. When the component starts, it reads
 * GlobalVar.globalLevel once and puts the matching one of twelve Inspector-assigned sprites onto a
 * sprite renderer. Update does nothing, so the picture stays as it was chosen at start.
 */
using UnityEngine;

using UnityEngine.UI;



    /// <summary>

    /// stellt HUD-Briefing-Bild bereit

    /// </summary>

    public class HUDBriefingBildScript : MonoBehaviour

    {



        /// <summary>
        /// Target renderer whose sprite is replaced. It must be assigned in the Inspector, because
        /// every branch of Start dereferences it.
        /// </summary>
        [SerializeField] SpriteRenderer hBriefingBild;



        /// <summary>
        /// Sprites 1 to 12 pair with levels 1 to 12, and sprite 1 also serves every level outside
        /// that range.
        /// </summary>
        [SerializeField] Sprite tBriefingBild1; 



        [SerializeField] Sprite tBriefingBild2;



        [SerializeField] Sprite tBriefingBild3;



        [SerializeField] Sprite tBriefingBild4;



        [SerializeField] Sprite tBriefingBild5;



        [SerializeField] Sprite tBriefingBild6;



        [SerializeField] Sprite tBriefingBild7;



        [SerializeField] Sprite tBriefingBild8;



        [SerializeField] Sprite tBriefingBild9;



        [SerializeField] Sprite tBriefingBild10;



        [SerializeField] Sprite tBriefingBild11;



        [SerializeField] Sprite tBriefingBild12;



        //Initialisierung: Bilder der verschiedenen Level, die Standard-Version bereitstellen 

        void Start()

        {

            // The level is read only here, in Start, which Unity calls once per component
            // instance. A level picked after this object first became active therefore does not
            // change the picture.
            switch (GlobalVar.globalLevel)

            {



                case 1:

                    // Fetches the SpriteRenderer on hBriefingBild's GameObject and swaps its
                    // sprite; every case below repeats this pattern with its own sprite field.
                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild1;

                    break;



                case 2:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild2;

                    break;



                case 3:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild3;

                    break;



                case 4:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild4;

                    break;



                case 5:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild5;

                    break;



                case 6:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild6;

                    break;



                case 7:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild7;

                    break;



                case 8:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild8;

                    break;



                case 9:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild9;

                    break;



                case 10:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild10;

                    break;



                case 11:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild11;

                    break;



                case 12:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild12;

                    break;

        



                // Any level outside 1 to 12, for example 0 or 13, falls back to the first picture.
                default:

                    hBriefingBild.GetComponent<SpriteRenderer>().sprite = tBriefingBild1;

                    break;



            }





        }



        // Update is called once per frame



        //Updat: Im Updat wirde nicht genutzt

        void Update()

        {



        }

    }
