/*
 * Sets the Animator's controller each frame from a static flag that startShield and stopShield
 * toggle and every Shield shares. An instance with isStart set turns that flag off for all, shows
 * the shield controller for 1.5 seconds, then destroys its object.
 */
using UnityEngine;

public class Shield : MonoBehaviour
{
	public RuntimeAnimatorController shield;
	public RuntimeAnimatorController shieldOff;
	private Animator animator;



	public bool isStart;
	private bool hideAnim;
	private float timer;

	private float delayTimer = 1.5f;

	private static bool ShieldOff;
	// Use this for initialization
	void Start()
	{
		timer = delayTimer;
		hideAnim = false;

		ShieldOff = true;

		animator = GetComponent<Animator>();

		animator.runtimeAnimatorController = shieldOff;

	}

	// Update is called once per frame
	void Update()
	{
		

		if (ShieldOff == true) {
			animator.runtimeAnimatorController = shieldOff;
		} else {
			animator.runtimeAnimatorController = shield;
		}

		if (isStart == true)
		{
			ShieldOff = true;
			if (hideAnim == false) {


				animator.runtimeAnimatorController = shield;
				timer -= Time.deltaTime;
				if (timer <= 0)
				{
					hideAnim = true;
					Destroy(gameObject);
				}
			}
		}

	}

	public static void startShield () {
		ShieldOff = false;
	}

	public static void stopShield () {
		ShieldOff = true;
	}



}
