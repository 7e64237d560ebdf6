/*
 * Fills the CG album with the unlocked CGs of the current story, four to a page. Awake builds the
 * CG service and calls HavingCG before Start asks it for the story's CGs. Start then sets the
 * title from the story DAO, spawns the pages side by side under the content object and passes each
 * slot its CG data.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PhotoShow : MonoBehaviour {

    public UILabel labelTitle;
    public GameObject gobjContent;
    public GameObject gobjAlbum;
    CGPhotoService cgPhotoService;
    void Awake()
    {
        cgPhotoService = new CGPhotoService();
        cgPhotoService.HavingCG();
    }
	void Start () {
        StoryDAO storyDAO = DAOFactory.GetDAO(DAOType.Story) as StoryDAO;
        int currentStoryID = UserRecordInfo.CurrentStoryID;
        List<ShowPhotoData> cgList = cgPhotoService.GetHavingStoryCG(currentStoryID);
        // Rounds Count/4 up: 9 CGs give 2 + 1 = 3 pages, 8 give 2, and 0 give none.
        int albumNum = cgList.Count / 4 + (cgList.Count % 4 > 0 ? 1 : 0);
        labelTitle.text = storyDAO.FindStory(currentStoryID).Title;
        for (int i = 0; i < albumNum; i++)
        {
            GameObject photoAlbum = Instantiate(gobjAlbum) as GameObject;
            photoAlbum.transform.parent = gobjContent.transform;
            // Pages are spaced 720 units apart on x, so page 2 sits at 1440.
            photoAlbum.transform.localPosition = new Vector3(720 * i, 0, 0);
            photoAlbum.transform.localScale = Vector3.one;
            AlbumPanel album = photoAlbum.GetComponent<AlbumPanel>();
            for (int j = 0; j < 4; j++)
            {
                if (i * 4 + j < cgList.Count)
                {
                    album.CG[j].GetComponent<CGPanel>().Init(cgList[i * 4 + j]);
                }
                else
                {
                    // Only the last page can run out of CGs, so this return just ends Start after
                    // the final filled slot. With 9 CGs, page 3 gets index 8 and then stops.
                    return;
                }
            }
        }
	}
}
