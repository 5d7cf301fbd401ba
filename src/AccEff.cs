/*
 * Shows a shield animation on this object while a shared static flag is set. Each frame the
 * animator switches between the shield and shieldOff controllers, reading MateOn when isMate is
 * checked and OnAccelSmoke otherwise.
 */
using UnityEngine;

public class AccEff : MonoBehaviour
{
    private SpriteRenderer sprites;
    /// <summary>
    /// Static, so every instance reads and writes the same value.
    /// </summary>
    public static bool OnAccelSmoke;
    public Sprite NoImage;
    public Sprite smoke;
    private float delayTimer = 0.1f;
    private float timer;
    public bool isMate;
    public static bool MateOn;
    public RuntimeAnimatorController shield;
    public RuntimeAnimatorController shieldOff;
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        // These flags are shared, so an instance starting later switches every other instance's
        // shield off too.
        MateOn = false;
        OnAccelSmoke = false;
        timer = delayTimer; //reset timer
        sprites = GetComponent<SpriteRenderer>();
        sprites.sprite = NoImage;
		animator = GetComponent<Animator>();
		animator.runtimeAnimatorController = shieldOff;
    }

    // Update is called once per frame
    void Update()
    {

        // The isMate setting decides which shared flag drives this object's shield.
        if (!isMate)
        {
            if (OnAccelSmoke)
            {
                animator.runtimeAnimatorController = shield;
            }
            else
            {
                animator.runtimeAnimatorController = shieldOff;
            }
        }
        else
        {
            if (MateOn)
            {
                animator.runtimeAnimatorController = shield;
            }
            else{
                animator.runtimeAnimatorController = shieldOff;
            }
        }
    }
}
