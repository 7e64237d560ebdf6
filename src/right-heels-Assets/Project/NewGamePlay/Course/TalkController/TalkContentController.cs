/*
 * Steps through a talk script held by an ITalkContentDAO. It keeps a cursor in CurrentContent and
 * hands each line it lands on to the ExcecuteCommand callback. StartPlay must run first to set the
 * cursor. ReadNext follows a line's JumpTo target before the normal next line, and ReadPrev walks
 * back; both return false at the ends.
 */
using System.Collections.Generic;
using System;
public class TalkContentController
{
    private ITalkContentDAO contentDAO;
    public TalkContentController(ITalkContentDAO contentDAO, Action<TalkContentController, TalkContent> excecuteCommand)
    {
        this.ContentDAO = contentDAO;
        this.ExcecuteCommand = excecuteCommand;
    }

    public ITalkContentDAO ContentDAO
    {
        get
        {
            return this.contentDAO;
        }
        set
        {
            this.contentDAO = value;
        }
    }

    private TalkContent CurrentContent;

    private Action<TalkContentController, TalkContent> ExcecuteCommand;

    private ITextDialogController textDialogController;

    public ITextDialogController TextDialogController
    {
        get
        {
            return textDialogController;
        }
        set
        {
            textDialogController = value;
        }
    }

    ~TalkContentController()
    {
        this.contentDAO = null;
        this.textDialogController = null;
    }

    public void StartPlay()
    {
        this.CurrentContent = this.ContentDAO.First();
        this.ReadContent(CurrentContent);
        textDialogController.ForcePlay();
    }

    public bool ReadNext()
    {
        // Reaching the last line ends reading even if that line has a JumpTo set, because this
        // check comes first.
        if (this.CurrentContent.Equals(this.ContentDAO.Last()))
        {
            return false;
        }

        // A JumpTo of 0 means no jump. A failed jump returns false and leaves the cursor where it
        // was.
        if(this.CurrentContent.JumpTo != 0)
        {
            return JumpTo(this.CurrentContent.JumpTo);
        }

        this.CurrentContent = this.ContentDAO.FindNextBy(this.CurrentContent.Index);
        this.ReadContent(this.CurrentContent);
        return true;
    }

    public bool ReadPrev()
    {
        if (this.CurrentContent.Equals(this.ContentDAO.First()))
        {
            return false;
        }

        // Stepping back uses Index order alone, whatever JumpTo led to this line.
        this.CurrentContent = this.ContentDAO.FindPrevBy(this.CurrentContent.Index);
        this.ReadContent(this.CurrentContent);
        return true;
    }


    public bool JumpTo(int index)
    {
        TalkContent jumpTalk = this.ContentDAO.Find(index);

        if (jumpTalk == null)
        {
            return false;
        }

        this.CurrentContent = jumpTalk;
        this.ReadContent(this.CurrentContent);
        return true;
    }

    public List<TalkContent> GetHistoryContent()
    {
        return this.ContentDAO.LogList();
    }

    private void ReadContent(TalkContent content)
    {
        // With no callback set, the cursor still moves but nothing is shown.
        if (this.ExcecuteCommand != null)
        {
            this.ExcecuteCommand(this, content);
        }
    }
}
