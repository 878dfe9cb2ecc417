using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class IKctrl : MonoBehaviour
{
    public Animator animator;
    public Transform target;
    public IKctrl() {}
    public virtual void Start() {}
    public virtual void Update()
    {
    }
    
    /// <summary>
    /// Pins the left hand to target's pose at full weight. Does nothing while animator is
    /// unassigned.
    /// </summary>
    public virtual void OnAnimatorIK(int layerIndex)
    {
        if (animator)
        {
            animator.SetIKPosition(AvatarIKGoal.LeftHand, this.target.position);
            animator.SetIKRotation(AvatarIKGoal.LeftHand, this.target.rotation);
            animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
            animator.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1);
        }
    }
    
    public virtual void Main() {}
}
