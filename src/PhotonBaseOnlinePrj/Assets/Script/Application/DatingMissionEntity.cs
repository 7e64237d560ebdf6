/*
 * Component carrying one dating mission on a GameObject for later lookup.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;

public class DatingMissionEntity : MonoBehaviour
{
    public DatingOutfitMission DatingMission { get; set; }
}
