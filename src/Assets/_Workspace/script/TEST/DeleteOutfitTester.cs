/*
 * Tests deletion of an outfit box. A fake box with ID 999 is added through the manager's DAO, its
 * displayer is clicked to open a visit page, and that page's delete-finished handler is then
 * called. A second method is scheduled one second later and records in deleteSuccessed whether any
 * displayer still shows ID 999. Both steps are started by name with Invoke. The check reads
 * fakeData, which only the setup step assigns.
 */
using UnityEngine;
using System.Collections;
using Assets.Script.DataAccess;
using System;

namespace IntegratinTest
{
    public class DeleteOutfitTester : MonoBehaviour {
        public OutfitBoxManager outfitManager;
        public bool deleteSuccessed;
        private OutfitBox fakeData;

        // Use this for initialization
        void Start () {
            Invoke("PrepareTestEnvironment", 2);
            Invoke("CheckHasDeleteOutfitBox", 3);
        }

        /// <summary>
        /// Each WaitForEndOfFrame gives the UI built by the previous step time to appear before
        /// FindObjectsOfType searches for it.
        /// </summary>
        private IEnumerator PrepareTestEnvironment() {
            yield return new WaitForEndOfFrame();
            fakeData = FakeData();
            OutfitBoxDAO dao = outfitManager.OutfitBoxDAO;
            dao.AddMyOutfitBox(fakeData);

            yield return new WaitForEndOfFrame();
            OutfitBoxDisplayer[] outfitDisplayers = 
                FindObjectsOfType(typeof(OutfitBoxDisplayer)) as OutfitBoxDisplayer[];
            OutfitBoxDisplayer targetDisplayer = null;
            foreach (OutfitBoxDisplayer displayer in outfitDisplayers) {
                // Displayers are matched by box ID rather than position, so the fake box's
                // displayer is found however many other boxes are listed.
                if (displayer.OufitBoxInfor.OutfitBoxID == fakeData.OutfitBoxID) {
                    targetDisplayer = displayer;
                    break;
                }
            }

            // Without a displayer there is nothing to click. The sequence stops with a warning and
            // leaves the result to the later check.
            if (targetDisplayer == null) {
                Debug.LogWarning("找不到圖鑑Displayer");
                yield break;
            }
            
            targetDisplayer.ClickEvent();

            yield return new WaitForEndOfFrame();
            VisitPageController[] visitPages = GameObject.FindObjectsOfType(typeof(VisitPageController)) as VisitPageController[];
            VisitPageController visitController = null;
            foreach (VisitPageController visitPage in visitPages) {
                if (visitPage.OutfitBox.OutfitBoxID == fakeData.OutfitBoxID) {
                    visitController = visitPage;
                    break;
                }
            }

            if (visitController == null) {
                Debug.LogWarning("找不到VisitController");
                yield break;
            }

            // Calls the finish handler directly instead of sending a delete request, so only what
            // the page does after deletion is exercised.
            visitController.OnDeleteRequestFinished();
        }

        private void CheckHasDeleteOutfitBox() {
            OutfitBoxDisplayer[] outfitDisplayers =
                    FindObjectsOfType(typeof(OutfitBoxDisplayer)) as OutfitBoxDisplayer[];

            // Starts true and is cleared when any displayer still carries the fake box ID. With no
            // displayers at all, the result stays true.
            deleteSuccessed = true;
            foreach (OutfitBoxDisplayer displayer in outfitDisplayers) {
                if (displayer.OufitBoxInfor.OutfitBoxID == fakeData.OutfitBoxID) {
                    deleteSuccessed = false;
                }
            }
        }

        private OutfitBox FakeData() {
            // ID 999 is the key both the setup and the check search for. The box is tied to the
            // current player record.
            return new OutfitBox() { TargetPlayerData = UserRecordInfo.player, ClothData = "62,42,49,70", OutfitBoxID = 999, ThemeID = 6, Time = DateTime.Now };
        }
    }
}
