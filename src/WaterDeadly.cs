/*
 * Trigger that fails the level when a Player-tagged collider enters; isWater selects drowning or
 * lava as the reported reason.
 */
using UnityEngine;

public class WaterDeadly : MonoBehaviour {
    public bool isWater=true;
    // Use this for initialization
    void Start () {
    }

    void OnTriggerEnter(Collider collider)
    {
        if (!collider.gameObject.CompareTag("Player"))
        {
            return;
        }

        if(isWater)
            CommonUtil.EndLevel(false, PanelSummary.FailReason.youWereDrownedByDeadlyWater);
        else
            CommonUtil.EndLevel(false, PanelSummary.FailReason.youWereKilledByDeadlyLava);
    }
}
