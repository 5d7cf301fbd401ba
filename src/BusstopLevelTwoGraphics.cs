/*
 * Shows a level-two sprite or plays a star particle effect while shared static flags are raised,
 * then clears the flags after a timed window. OnNextLevelGraphics and SubBusStops are static, so
 * every instance reads them and Start resets both. With isStars false, the renderer switches to
 * LevelTwoGraphics 0.6 s into a 4.5 s window and falls back to NoImage once the flag drops. With
 * isStars true, the particles play through the window instead.
 */
using UnityEngine;

public class BusstopLevelTwoGraphics : MonoBehaviour {
	
	SpriteRenderer sprites;
	public Sprite NoImage;
	public Sprite LevelTwoGraphics;
	private float timer;
	private float timer2;
	private float delayTimer = 4.5f;
	private float delayTimer2 = 0.6f;
	public ParticleSystem stars;
	public bool isStars = false;
	public bool isSubBusStops = false;
	public static bool OnNextLevelGraphics;
	public static bool SubBusStops;
	
	// Use this for initialization
	void Start () 
	{
		OnNextLevelGraphics = false;
		SubBusStops = false;
		timer = delayTimer;
		timer2 = delayTimer2;
		sprites = GetComponent<SpriteRenderer>();
		stars = gameObject.GetComponent<ParticleSystem>();
		sprites.sprite = NoImage;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isStars == false)
		{
		if(OnNextLevelGraphics)
			{
				timer -= Time.deltaTime;
				if(timer <= 0)
				{
					timer = delayTimer;
					// Because the flag is static, the first instance whose timer runs out ends the
					// window for every instance.
					OnNextLevelGraphics = false;
				}
				else
				{
					timer2 -= Time.deltaTime;
					if(timer2 <= 0)
					{
						sprites.sprite =  LevelTwoGraphics;
						timer2 = delayTimer2;
					}
				}
			}
			else
			{
				sprites.sprite = NoImage;
			}
		}
		else
		{
			if(OnNextLevelGraphics || SubBusStops)
			{
				timer -= Time.deltaTime;
				
				if(timer <= 0)
				{
					timer = delayTimer;
					// Only OnNextLevelGraphics is cleared here. A window opened by SubBusStops
					// alone keeps restarting until an instance with isSubBusStops clears that
					// flag.
					OnNextLevelGraphics = false;
				}
				else
				{
					if(stars.isPlaying == false)
					{
						stars.Play();
					}
				}
			}
			else
			{
				if(stars.isPlaying == true)
				{
					stars.Stop();
				}
			}
		}
		
		if(isSubBusStops && SubBusStops)
		{
			// This shares timer with the branches above, so an instance running both counts down
			// twice per frame and ends the window in about 2.25 s instead of 4.5 s.
			timer -= Time.deltaTime;
				
				if(timer <= 0)
				{
					timer = delayTimer;
					SubBusStops = false;
				}
				else
				{
						timer2 -= Time.deltaTime;
						if(timer2 <= 0)
						{
							sprites.sprite =  LevelTwoGraphics;
							timer2 = delayTimer2;
						}
				}
		}
	}
}
