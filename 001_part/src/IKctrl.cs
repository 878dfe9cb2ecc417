/*
 * Pins the Animator's left hand to target's position and rotation at full weight. Unity calls
 * OnAnimatorIK only for layers with IK Pass enabled, and target must be assigned whenever animator
 * is.
 */
using UnityEngine;
using System;

[Serializable]
public class IKctrl : MonoBehaviour
{

    public Animator animator;

    public Transform target;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnAnimatorIK(int layerIndex)
    {
        if ((bool)animator)
        {
            animator.SetIKPosition(AvatarIKGoal.LeftHand, target.position);
            animator.SetIKRotation(AvatarIKGoal.LeftHand, target.rotation);
            animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
            animator.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1);
        }
    }

}
