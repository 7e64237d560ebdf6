/// <summary>
/// Dialog event that, when triggered, finds the chapter before Chapterid through the story outfit
/// mission DAO. It steps back once more when JumpChapter is set, then asks a new CGPhotoService to
/// unlock that chapter's CG.
/// </summary>
public class UnlockCGEvent : IDialogEventStategy
{
    private int Chapterid ;
    private bool JumpChapter = false ;

    public UnlockCGEvent(int id , bool jump = false)
    {
        Chapterid = id ;
        JumpChapter = jump ;
    }

    public void EventTrigger()
    {
        StoryOutfitMissionDAO storyoutfitmissiondao = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO ;
        int showchapterid = storyoutfitmissiondao.PrevChapterID(Chapterid);
        if(JumpChapter)
        {
            showchapterid = storyoutfitmissiondao.PrevChapterID(showchapterid);
        }

        CGPhotoService cgphotoservice = new CGPhotoService();
        cgphotoservice.UnlockCG(showchapterid);
    }
}
