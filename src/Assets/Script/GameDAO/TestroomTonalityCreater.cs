/*
 * Builds an OutfitMissionTonalityList in memory, the type that OutfitMissionTonalityDAO reads, and
 * writes it as XML to a given path with XmlSave.DataSave.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestroomTonalityCreater
{
    public OutfitMissionTonalityList tonalityList;
    public TestroomTonalityCreater()
        : base()
    {
        tonalityList = new OutfitMissionTonalityList();
    }

    public void Add(OutifitMissionTonality content)
    {
        tonalityList.allData.Add(content);
    }

    public void Remove(OutifitMissionTonality content)
    {
        tonalityList.allData.Remove(content);
    }

    public void Save(string filePath)
    {
        XmlSave.DataSave(tonalityList, filePath);
    }
}
