/*
 * Looks up per-character intimacy thresholds from the "intimacy_level" table, which LoadData must
 * fetch before any Find method runs. Each lookup filters rows by character id. A missing level
 * falls back to the character's highest intimacy value, and a character with no rows gives level 1
 * or intimacy 0.
 */
using System;
using System.Linq;
using UnityEngine;



public class IntimacyLevelDAO : IDAO
{
    private IntimacyLevelList IntimacyLevelList;
    public IntimacyLevelDAO()
    {
    }


    public void LoadData()
    {
        IntimacyLevelList = DAOStaticService.Get<IntimacyLevelList>("intimacy_level");
    }

    public int FindMaxLevel(int characterid)
    {
        var source = IntimacyLevelList.allData.FindAll(e => e.character_id.Equals(characterid));
        // FindAll returns an empty list when nothing matches, so a character with no rows gets a
        // maximum level of 1.
        if (source == null || source.Count == 0)
        {
            return 1;
        }

        int maxLevel = source.Max(e => e.level);

        return maxLevel;
    }

    public int FindLevelIntimacy(int characterid, int level)
    {
        var data = IntimacyLevelList.allData.Find(e => e.character_id == characterid && e.level == level);

        // When the exact level row is missing, the largest intimacy among the character's rows is
        // returned. DefaultIfEmpty makes that 0 for an unknown character instead of throwing.
        if (data == null)
        {
            var list = IntimacyLevelList.allData.FindAll(e => e.character_id.Equals(characterid));
            var intimacy = list.Select(e => e.intimacy).DefaultIfEmpty().Max();
            return intimacy;

        }

        return data.intimacy;
    }

    public int FindNextLevelIntimacy(int characterid, int level)
    {
        // Looks up the row for level + 1, so level 3 asks for level 4. Past the top level, the
        // same largest-intimacy fallback applies.
        var data = IntimacyLevelList.allData.Find(e => e.character_id == characterid && e.level == level + 1);

        if (data == null)
        {
            var list = IntimacyLevelList.allData.FindAll(e => e.character_id.Equals(characterid));
            var intimacy = list.Select(e => e.intimacy).DefaultIfEmpty().Max();
            return intimacy;
        }

        return data.intimacy;
    }

    void LoadFakeData()
    {
        // Replaces the table with four hand-made rows for character 5 at levels 1 to 4.
        IntimacyLevelList = new IntimacyLevelList();

        IntimacyLevelList.allData.Add(new IntimacyLevelData() { character_id = 5, level = 1, intimacy = 100 });
        IntimacyLevelList.allData.Add(new IntimacyLevelData() { character_id = 5, level = 4, intimacy = 100 });
        IntimacyLevelList.allData.Add(new IntimacyLevelData() { character_id = 5, level = 3, intimacy = 150 });
        IntimacyLevelList.allData.Add(new IntimacyLevelData() { character_id = 5, level = 2, intimacy = 200 });

    }
}
