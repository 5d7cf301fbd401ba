/*
 * Moves a car along z each time Dir is called and plays a clip near z -2.23. The car hides on the
 * shared destroy-all flag or a BuildDest collision, and touching another Car stops its movement
 * through changeDir. speed, speed2 and MoveForward are static, so every car shares them, and each
 * car's Start resets MoveForward for all.
 */
using UnityEngine;

public class CarsMover : MonoBehaviour
{
				public static float speed = 7;
                public static float speed2 = 10;
				public static bool MoveForward;
				private bool change1;
				private bool changeDir;
				public AudioClip sound;
				private AudioSource audio;
				private Vector3 position2;
				public GameObject myParent;
                private float newPos = 1.21f;
	
				void Start ()
				{
								changeDir = false;
								MoveForward = false;
								position2 = transform.localPosition;
                                // Dir plays its clip through this source, so Dir relies on Start
                                // having run.
                                audio = gameObject.GetComponent<AudioSource>();
				}
	
				void Update ()
				{

								if (BusController.DestroyAllobjects == true) {
												gameObject.SetActive (false);
								}
				}

				public void Dir ()
				{
								if (change1) {
												if (!MoveForward && !changeDir) {
                                                    transform.rotation = Quaternion.Euler(0, -180, 0);
																	transform.Translate (Vector3.forward * speed2 * Time.deltaTime);
																	position2 = transform.localPosition;
																	// This check has no previous-position test, so the
																	// clip plays on every frame the car is at or past
																	// this z.
																	if (position2.z <= -2.23f) {
                                                                        float sndVol = 0.2f;
                                                                        audio.PlayOneShot(sound, sndVol);
																	}
												} else {
														
												}
								} else {
												if (!change1 && !changeDir) {
                                                    transform.rotation = Quaternion.identity;
																	float lastZ = transform.localPosition.z;
																	// With identity rotation, Vector3.back moves toward
																	// negative z; at speed 7 and a 0.02 s frame, that is
																	// 0.14 units a frame.
																	transform.Translate (Vector3.back * speed * Time.deltaTime);
																	position2 = transform.localPosition;
																	// The sound plays once, on the frame the car passes this z.
																	if (position2.z <= -2.23f && lastZ > -2.23f) {
                                                                        float sndVol = 0.2f;
                                                                        audio.PlayOneShot(sound, sndVol);
																	}
												} else {
												}
								}
						
				}

        void OnCollisionEnter(Collision col)
        {
            if (col.gameObject.tag == "BuildDest")
            {
                gameObject.SetActive(false);
            }
            if (col.gameObject.tag == "Car")
            {
                // Nothing in this class clears changeDir, so from now on both branches of Dir
                // leave the car in place.
                changeDir = true;
            }
        }
	
				void Dissappear ()
				{
				}
}
