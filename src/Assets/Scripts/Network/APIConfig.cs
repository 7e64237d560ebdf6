/*
 * Shared static settings: the default server URL that BaseAPI.serverPath returns, and a counter
 * that tags request logs.
 */
using UnityEngine;

namespace PL.Network{
	public class APIConfig{
		public static string ServerPath; 
		public static int apiCount = 0;
	}
}
