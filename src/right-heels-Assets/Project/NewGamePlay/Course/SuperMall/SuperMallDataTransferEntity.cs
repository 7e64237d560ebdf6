/*
 * Holds a building ID that SuperMallLoader reads and then destroys.
 */
using UnityEngine;

public class SuperMallDataTransferEntity : MonoBehaviour
{
    public int BuildingID
    {
        get;
        set;
    }
}
