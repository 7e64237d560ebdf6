/*
 * Shows a CG at full size from its item pieces. SetCGData stores the items. Display clears the
 * view, places each icon at its chip position (0 when the item is not a chip), then scales the
 * view to the screen.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;

public class DatingLargeCGUIController
{
    #region command

    public DatingLargeCGUIController (DatingLargeCGUI largeCGUI)
    {
        this.largeCGUI = largeCGUI;
    }

    #endregion

    #region public method

    /// <summary>
    /// cgID is not stored; only the items are kept.
    /// </summary>
    public void SetCGData (int cgID, Item[] cgData)
    {
        cgIconData = cgData;
    }

    public void Display (System.Action onFinished = null)
    {
        // With no data set, nothing is shown and onFinished is not invoked.
        if (cgIconData == null) {
            return;
        }

        largeCGUI.Clear ();

        DatingCGDAO cgDao = DAOFactory.GetDAO (DAOType.DatingCG) as DatingCGDAO;

        foreach (Item item in cgIconData) {
            ChipCGData chip = cgDao.FindDateChipDataByItemid (item.itemID);

            if (chip != null) {
                largeCGUI.AddCGImage (item.icon, chip.position);
            } else {
                largeCGUI.AddCGImage (item.icon, 0);
            }
        }

        largeCGUI.ScalToScreenSize (onFinished);
    }

    #endregion

    #region variable

    private DatingLargeCGUI largeCGUI;

    private Item[] cgIconData;

    #endregion
}
