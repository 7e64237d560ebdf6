using Assets.Script.DataAccess.DAOState;
using Assets.Script.DataAccess.DataStruct;
using PL.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess
{
    /// <summary>
    /// Provides vogue request data and the network actions around it. These are saving worn
    /// clothes, buying a redressing count, fetching contestants and submitting ranking results.
    /// Each call is forwarded to a state object that starts local and gets this DAO. SetState
    /// installs a server state and gives it the response data.
    /// </summary>
    public class VogueRequestDataDAO : DataProvideBase
    {
        private VogueRequestDataDAOState DAOState;

        public VogueRequestDataDAO()
        {
            this.DAOState = new VogueRequestDataDAOLocalState(this);
        }

        ~VogueRequestDataDAO()
        {
            this.DAOState = null;
        }

        public override void RequestMainData(Action<ProxyDAOBase> onFinished)
        {
            this.DAOState.LoadData(onFinished);
        }

        public VogueRequestData  FindVogueRequestData()
        {
            return this.DAOState.FindVogueReqesutData();
        }

        /// <summary>
        /// The callback receives a bool from the state that reports how the save turned out.
        /// </summary>
        public void SaveVogueWearing(List<int> clothID, Action<bool> onfinish)
        {
            this.DAOState.RequestSaveVogueClothID(clothID, onfinish);
        }

        public void BuyRedressingCount(Action<bool> onfinish)
        {
            this.DAOState.RequestBuyVogueCount(onfinish);
        }

        public void FindContestantsList(Action<ContestantsList> onfinish)
        {
            this.DAOState.RequestContestantsList(onfinish);
        }

        /// <summary>
        /// The four ids are the champion, the runner-up and the two other contestants. The state
        /// reports back with a DateTime.
        /// </summary>
        public void SaveAppraiseResult(int champion,int second,int contestant01,int contestant02, Action<DateTime> onfinish)
        {
            this.DAOState.RequestContestantsResult(champion, second, contestant01, contestant02, onfinish);
        }

        /// <summary>
        /// Assigning the state first makes SetData fill the server state. Later calls then go to
        /// that state.
        /// </summary>
        internal void SetState(VogueRequestDataDAOServerState state, VogueRequestData responseData)
        {
            this.DAOState = state;
            this.DAOState.SetData(responseData);
        }
    }
}
