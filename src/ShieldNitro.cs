/*
 * Sets the Animator's controller each frame to shieldNitro or shieldNitroOff from a static flag
 * that startShield and stopShield toggle; Start resets it to off, undoing any earlier startShield.
 */
using UnityEngine;




	public class ShieldNitro : MonoBehaviour
	{
	public RuntimeAnimatorController shieldNitro;
	public RuntimeAnimatorController shieldNitroOff;
		private Animator animator;

	private static bool ShieldOff;
		// Use this for initialization
		void Start()
		{
		ShieldOff = true;

		animator = GetComponent<Animator>();

		animator.runtimeAnimatorController = shieldNitroOff;


		}

		// Update is called once per frame
		void Update()
		{
		

		if (ShieldOff == true) {
			animator.runtimeAnimatorController = shieldNitroOff;
		} else {
			animator.runtimeAnimatorController = shieldNitro;
		}

		}

	public static void startShield () {
		ShieldOff = false;
	}

	public static void stopShield () {
		ShieldOff = true;
	}

	}
