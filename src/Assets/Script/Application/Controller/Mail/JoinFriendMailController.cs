/*
 * Fills created friend-join displayers from friend-join mails paired by index, setting data,
 * sender name, last login and icon, then reports completion.
 */
using System;
using System.Collections.Generic;

namespace Assets.Script.Application.Controller.Mail
{
    public class JoinFriendMailController
    {
        private List<JoinFriendDisplayer> JoinList;

        public JoinFriendMailController(List<JoinFriendDisplayer> joinlist)
        {
            JoinList = joinlist;
        }

        public void SetUIDispalyer(List<JoinFriendMail> joinmails, Action<bool> onfinish)
        {
            // The displayer count drives the loop, so joinmails needs at least that many entries;
            // null entries are skipped.
            for (int i = 0; i < JoinList.Count; i++)
            {
                if (joinmails[i] == null)
                    continue;

                JoinList[i].SetJoinData(joinmails[i]);
                JoinList[i].SetName(joinmails[i].mailData.Sender);
                JoinList[i].SetLastLogin(joinmails[i].LastLogin);
                JoinList[i].SetIcon();
            }

            onfinish(true); //所有物件都Set完才算Finish
        }


    }
}
