/*
 * Groups enabled tips by role at load time and hands out a random tip for a role that differs from
 * the tip currently shown.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess;

public class TipDAO : IDAO 
{
    private Dictionary<int, List<TipData>> dictData = new Dictionary<int, List<TipData>>();

    public TipDAO() : base()
    {
    }

    public void LoadData()
    {
        TipJson content = DAOStaticService.Get<TipJson>("static_tip");
        // Only tips with enable above 0 are kept. dictData is not cleared first, so each call
        // appends to the existing role lists.
        foreach (TipData item in content.allData.FindAll(t => t.enable > 0))
        {
            if (!dictData.ContainsKey(item.role))
            {
                dictData.Add(item.role, new List<TipData>());
            }
            dictData[item.role].Add(item);
        }
    }
	/// <summary>
	/// 隨機取得內容
	/// </summary> 
	/// <param name="data">當前內容</param>
	/// <param name="role">角色ID</param>
    public TipData RandomItem(TipData data, int role)
    {
        if (!dictData.ContainsKey(role))
        {
            return new TipData();
        }
        int count = dictData[role].Count;
        // An unknown role returns a new TipData. When a role has one tip and data is set, data is
        // returned unchanged.
        if (data != null && count == 1)
        {
            return data;
        }
        while (true)
        {
            // Random.Range with int bounds excludes count. Example: with tips A, B and C and data
            // A, each draw of A is redrawn until B or C comes up.
            TipData curData = dictData[role][UnityEngine.Random.Range(0, count)];
            if (curData != data)
            {
                return curData;
            }
        }
    }
}
