using UnityEngine;



    /// <summary>

    /// 3D Curser wird erstellt

    /// </summary>

    public class HandScript : MonoBehaviour

    {



        [SerializeField] GameObject go; //wird getroffen

        GameObject hitObject; // für Raycasr

        GameObject hitObjectOld; // für Raycasr



        [SerializeField] GameObject pointer;



        /// <summary>

        ///  initialisierung

        /// </summary>

        void Start()

        {



        }



        /// <summary>

        ///  Überprüft OVRInput ob Aktion gestartet wird und führt sie auf anderen Skript aus

        /// </summary>

        void Update()

        {



            if (OVRInput.IsControllerConnected(OVRInput.Controller.RTrackedRemote))

            {

                transform.rotation = OVRInput.GetLocalControllerRotation(OVRInput.Controller.RTrackedRemote);

            }

            else if (OVRInput.IsControllerConnected(OVRInput.Controller.LTrackedRemote))

            {

                transform.rotation = OVRInput.GetLocalControllerRotation(OVRInput.Controller.LTrackedRemote);

            }

            else

            {

                transform.rotation = OVRInput.GetLocalControllerRotation(OVRInput.Controller.RTouch);

            }





            RaycastHit hit;



            //möglich ob Raycast

            if (Physics.Raycast(transform.position, transform.forward, out hit, 100f))

            {





                if (hit.collider != null)

                {





                    if (go != hit.collider.gameObject)

                    {

                        {

                            {

                                hitObject = hit.transform.gameObject;

                            }

                            // Nur auf Aktuelles HituObject wird SendMessage ausgeführt

                     



                            // Button Wechsel von OnVREnter zu ONVRExit

                            if (hitObject && hitObject != hitObjectOld && hitObjectOld)

                            {

                                hitObjectOld.transform.SendMessage("OnVRExit");

                            }



                            // OnVREnter ist im OVR Input Raycast gesetzt

                            if (hitObject)

                            {

                                hitObject.transform.SendMessage("OnVRMove");

                                if (OVRInput.GetDown(OVRInput.Button.PrimaryIndexTrigger, OVRInput.Controller.Active))

                                {

                                    hitObject.transform.SendMessage("OnVREnter");

                                }



                                hitObjectOld = hitObject;



                                pointer.transform.position = hit.point;

                                pointer.GetComponent<Renderer>().enabled = true;

                            }



                        }

                    }

                }



            }

            else

            {



                pointer.GetComponent<Renderer>().enabled = false;



                //Button End: Initialisierung wenn kein Raycast kommt

                if (hitObject != null)

                {

                    // Nur auf Aktuelles HituObject wird SendMessage ausgeführt

                    if (hitObject)

                    {

                        hitObject.transform.SendMessage("OnVRExit");

                    }



                    hitObject = null;

                    hitObjectOld = null;

                }



            }

        }

    }
