/*
 * Wraps the vogue table that DAOStaticService loads under "vogue". It returns the whole list, one
 * entry by ID, or the entry stored just before a given ID. Failed lookups log a warning and return
 * a new default Vogue instead of null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;
public class VogueDAO : IDAO {
    private VogueList VogueList {set;get;}

    public VogueDAO() {
        this.VogueList = new VogueList();
    }

    public void LoadData(){
        this.VogueList =  DAOStaticService.Get<VogueList>("vogue");
		this.VogueList.allData.ToString();
    }

    public List<Vogue> GetAllVogueList(){
        return this.VogueList.allData;
    }

    public Vogue FindVogue(int vogueID){
        Vogue vogue = this.VogueList.allData.Find (delegate(Vogue e) {
            return e.VogueID.Equals(vogueID);
        });

        if(vogue == null) {
            Debug.LogWarning("Can't find vogue data by vogue id: " + vogueID);
            return new Vogue();
        }

        return vogue;
    }

    public Vogue FindLastVogue(int vogueID) {
        int curr = this.VogueList.allData.FindIndex (delegate(Vogue e) {
            return e.VogueID.Equals(vogueID);
        });
        // This finds the neighbour by list position, not by ID: an ID at index 3 returns index 2.
        // A missing ID gives FindIndex's -1, so last becomes -2, and the first entry gives -1;
        // both cases return the default below.
        int last = curr - 1;

        if(last < 0) {
            Debug.LogWarning("Out of Rang Or don't have last vogue data!");
            return new Vogue();
        }

       return this.VogueList.allData[last];
    }


}
