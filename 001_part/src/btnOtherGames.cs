/*
 * On click, asks the ad provider to show its cross-promotion of other games.
 */
using UnityEngine;

[System.Serializable]
public class btnOtherGames : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        Torch.TorchAdProvider.showCrossPromotion();
    }
}
