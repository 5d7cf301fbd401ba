/*
 * Hides this bus stop when the shared destroy-all flag is set, or when it collides with a
 * BuildDest or Car tagged object.
 */
using UnityEngine;

public class BusStopMover : MonoBehaviour
{
				void Start ()
				{
				}
	
				void Update ()
				{

								if (BusController.DestroyAllobjects == true) {
												gameObject.SetActive (false);
								}
				}

				void OnCollisionEnter (Collision col)
				{

								if (col.gameObject.tag == "BuildDest") {
												gameObject.SetActive (false);
								}
								// Contact with a Car means arrival: the stage advances and two
								// static flags are set before the stop hides.
								if (col.gameObject.tag == "Car") {
                    UiManager.activateNextStage();
												BusController.AtBusStop = true;
                        BusstopLevelTwoGraphics.OnNextLevelGraphics = true;
												gameObject.SetActive (false);
								}

				}
}
