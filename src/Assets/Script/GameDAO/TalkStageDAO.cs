/*
 * Loads talk stages under "talk_stage" and finds one by talk ID.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;


public class TalkStageDAO : IDAO
{
    private TalkStageList TalkList;
    public TalkStageDAO()
        : base()
    {
        TalkList = new TalkStageList();
    }

    ~TalkStageDAO()
    {
        TalkList = null;
    }

    public void LoadData()
    {
        TalkList = DAOStaticService.Get<TalkStageList>("talk_stage");
    }

    public TalkStage FindTalkStage(int talkid)
    {
        TalkStage stage = TalkList.allData.Find(e => e.TalkID == talkid);
        // A missing ID returns a new TalkStage, so callers never get null here.
        if (stage == null)
        {
            stage = new TalkStage();
        }
        return stage;
    }
}
