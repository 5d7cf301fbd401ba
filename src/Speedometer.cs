/*
 * Swaps this object's Animator controller every frame according to three static flags that other
 * code can set. The first flag found true, in the order checked, decides which controller is used.
 */
using UnityEngine;

public class Speedometer : MonoBehaviour
{
   /// <summary>
   /// Static, so the flags are shared by every instance and can be set from other classes without a
   /// reference.
   /// </summary>
   public static bool OnSpeedo;
   public static bool OnSpeedo2;
   public static bool OnSpeedo3;

  // Animation
   public RuntimeAnimatorController animateSpeedo;
   public RuntimeAnimatorController animateSpeedo2;
   public RuntimeAnimatorController animateSpeedo3;
   private Animator animator;

   void Start ()
   {
       OnSpeedo = true;
       OnSpeedo2 = false;
       OnSpeedo3 = false;

       // Needs an Animator on the same GameObject.
       animator = GetComponent<Animator>();
       animator.runtimeAnimatorController = animateSpeedo;
   }

  void Update ()
  {
      // If several flags are true, the earlier one wins; if none is true, the current controller
      // stays.
      if (OnSpeedo)
      {
          animator.runtimeAnimatorController = animateSpeedo;
      }
      else if (OnSpeedo2)
      {
          animator.runtimeAnimatorController = animateSpeedo2;
      }
      else if (OnSpeedo3)
      {
          animator.runtimeAnimatorController = animateSpeedo3;
      }
  }
}
