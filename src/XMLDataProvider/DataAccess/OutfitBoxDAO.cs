/*
 * Holds two outfit lists, the player's own and social ones, over an OutfitBoxList passed in at
 * construction. Reads return copies sorted newest first; adds and removes match on OutfitBoxID and
 * notify observers only when the list actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OutfitBoxDAO: DataProvideBase
{
    OutfitBoxList OutfitBoxList;

  /// <summary>
  /// The given list is used as is, not copied, so changes here show up wherever else it is held.
  /// </summary>
  public  OutfitBoxDAO(OutfitBoxList outfitbox)
    {
        OutfitBoxList = outfitbox;
    }

    /// <summary>
    /// Clears both lists of the object passed to the constructor, so any other holder of it sees
    /// them empty afterwards.
    /// </summary>
    ~OutfitBoxDAO()
    {
        if (OutfitBoxList == null)
            return;

        OutfitBoxList.MyOutfitBoxData.Clear();
        OutfitBoxList.SocialOutfitBoxData.Clear();

        OutfitBoxList = null;
    }

    public List<OutfitBox> FindMyOutfitBoxList()
    {
        if (OutfitBoxList == null)
            OutfitBoxList = new OutfitBoxList();

        // Builds a new list ordered by Time, latest first; sorting it does not reorder the stored
        // data.
        return OutfitBoxList.MyOutfitBoxData.OrderByDescending(e => e.Time).ToList();
    }


    public List<OutfitBox> FindSocialOutfitBoxList()
    {
        if (OutfitBoxList == null)
            OutfitBoxList = new OutfitBoxList();

        return OutfitBoxList.SocialOutfitBoxData.OrderByDescending(e => e.Time).ToList();
    }

    public void AddMyOutfitBox(OutfitBox data)
    {
        // An id already present is ignored and no notification is sent, so ids stay unique.
        if (OutfitBoxList.MyOutfitBoxData.Find(e => e.OutfitBoxID.Equals(data.OutfitBoxID))==null)
        {
            OutfitBoxList.MyOutfitBoxData.Add(data);
            NotifyObservers();
        }
    }

    public void AddSocialOutfit(OutfitBox data)
    {
        if (OutfitBoxList.SocialOutfitBoxData.Find(e => e.OutfitBoxID.Equals(data.OutfitBoxID)) == null)
        {
            OutfitBoxList.SocialOutfitBoxData.Add(data);
            NotifyObservers();
        }
    }

    /// <summary>
    /// Removes the first outfit with that id; an unknown id leaves the list and observers
    /// untouched.
    /// </summary>
    public void RemoveMyOutfitBox(int id)
    {
        OutfitBox result = OutfitBoxList.MyOutfitBoxData.Find(e => e.OutfitBoxID.Equals(id));
        if (result!=null)
        {
            OutfitBoxList.MyOutfitBoxData.Remove(result);
            NotifyObservers();
        }        
    }

    public void RemoveSocialOutfit(int id)
    {
        OutfitBox result = OutfitBoxList.SocialOutfitBoxData.Find(e => e.OutfitBoxID.Equals(id));
        if (result != null)
        {
            OutfitBoxList.SocialOutfitBoxData.Remove(result);
            NotifyObservers();
        }
    }

    public void DAORegistObserver(IObservVisual observer)
    {
        RegistObserver(observer);
    }

}
