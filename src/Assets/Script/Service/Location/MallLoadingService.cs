/*
 * Waits until a set number of load results have been reported, then calls a finish callback. The
 * success and fail counters are static, so AddSuccess and AddFail from any caller feed the same
 * totals.
 */
using UnityEngine;
using System.Collections;
using System;

public	class	MallLoadingService
{
		private static int	successCount;
		private static int	failCount;
		public static void AddSuccess(){ successCount++; }
		public static void AddFail(){ failCount++; }
	
		private static int	totalCount	= 0;
		private	GameObject	serviceObj;
		
		private	Action		onFinish;
	
		/// <summary>
		/// Constructing a service resets both static counters and the shared total. Any earlier
		/// instance whose CloseBluer is still waiting then checks against these new values.
		/// </summary>
		public	MallLoadingService(int total, Action cbfinish)
		{
			onFinish	= cbfinish;
			totalCount	= total;
			successCount = 0;
			failCount	= 0;

			OpenBluer();
		}

		~MallLoadingService()
		{
			OnDestroy();
		}
	
		private	void	OnDestroy()
		{
			onFinish	= null;
			serviceObj	= null;	
		}

		private	void	OpenBluer()
		{
			
		}
	
		/// <summary>
		/// This coroutine polls once per frame until successCount + failCount reaches totalCount.
		/// For example, with a total of 3 and two successes plus one failure, it invokes onFinish
		/// and ends. With a total of 0, it finishes on the first pass.
		/// </summary>
		public IEnumerator CloseBluer()
		{
			while (true)
			{
				if (successCount + failCount >= totalCount)
				{
					// serviceObj is destroyed only when it is set. onFinish still runs in either
					// case, unless the OnDestroy call above has just cleared it.
					if (serviceObj)
					{
						UnityEngine.Object.Destroy(serviceObj);
						serviceObj			= null;
						OnDestroy();
					}
					
					if (onFinish != null)
					{
						onFinish();
					}
					
					break;
				}
				yield return null;
			}
		}
}
