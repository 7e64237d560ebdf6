/*
 * Base for the server-time states: it keeps only the offset between the device clock and the
 * server clock, so server time advances with the local clock without further requests.
 */
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public abstract class ServerTimeDAOState
    {
        private long differenceTicks;

        protected ServerTimeDAO SeverTimeDAO;

        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

        public ServerTimeDAOState(ServerTimeDAO severTimeDAO)
        {
            this.SeverTimeDAO = severTimeDAO;
        }

        public void SetData(string time)
        {
            // Offset is local now minus server time. Example: local 12:00:10 and server 12:00:00
            // give 10 s, or 100,000,000 ticks; at local 12:05:10 GetServerTime returns 12:05:00.
            this.differenceTicks = DateTime.Now.Ticks - Convert.ToDateTime(time).Ticks;
        }

        public DateTime GetServerTime()
        {
            return new DateTime(DateTime.Now.Ticks - this.differenceTicks);
        }
    }
}
