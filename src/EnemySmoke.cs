/*
 * Shows the smoke sprite for about 0.1 s each time a shared static flag is raised, then lowers
 * that flag; isMate picks which flag an instance watches. The flags are static, so every instance
 * sees them and Start resets both.
 */
using UnityEngine;

public class EnemySmoke : MonoBehaviour {

	SpriteRenderer sprites;

	public static bool OnEnemySmoke;

	public bool isMate;

	public static bool MateOn;

	public Sprite NoImage, smoke;

	float timer, delayTimer = 0.1f;

	// Use this for initialization
	void Start () {
        MateOn = false;
		OnEnemySmoke = false;
        timer = delayTimer;
		sprites = GetComponent<SpriteRenderer>();
		sprites.sprite = NoImage;

	}
	
	// Update is called once per frame
	void Update () {

		if (!isMate)
		{
			if (OnEnemySmoke)
			{
				timer -= Time.deltaTime;
				if (timer <= 0)
				{
					// Rearming lets the next raise show smoke for a full 0.1 s, and lowering the
					// shared flag ends smoke for all watchers.
					timer = delayTimer;
					OnEnemySmoke = false;
				}
				else
				{
					sprites.sprite = smoke;
				}
			}
			else sprites.sprite = NoImage;
		}
		else
		{
			if (MateOn)
			{
				timer -= Time.deltaTime;
				if (timer <= 0)
				{
					timer = delayTimer;
					MateOn = false;
				}
				else
				{
					sprites.sprite = smoke;
				}
			}
			else sprites.sprite = NoImage;
		}
		
	}
}
