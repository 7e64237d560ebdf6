/*
 * Once a second, it measures the time since AppraiseTime by server time. While that is under the
 * cooldown, it shows the remainder as mm:ss and keeps the judge control off. After that it turns
 * the judge control on and destroys itself.
 */
using UnityEngine;

using System;
using Assets.Script.DataAccess;

public class TimeCounterController : MonoBehaviour {

	public UILabel labelTime;
	public DateTime AppraiseTime{get;set;}

    private VogueUIController VogueUIController;

    /// <summary>
    /// The value is in 100-ns ticks, so it equals 300 seconds. Example: 60 s elapsed leaves 240 s,
    /// shown as 04:00.
    /// </summary>
    private long cdTime = 3000000000;
    void Awake()
    {
        VogueUIController = UnityEngine.Object.FindObjectOfType<VogueUI>().VogueUIController;
    }
	
	void Start () {
		InvokeRepeating("CountDown", 0, 1);
	}
	
	private void CountDown(){
		
		ServerTimeDAO serverdao = DAOFactory.GetProxyDAO(ProxyDAOType.ServerTime) as ServerTimeDAO;
		long datetoticks = serverdao.GetTime().Ticks - AppraiseTime.Ticks;
        if(datetoticks < cdTime)
        {
            TimeSpan time = new TimeSpan(cdTime - datetoticks);
            labelTime.text = string.Format("{0:00}:{1:00}", time.Minutes, time.Seconds);

            VogueUIController.SetJudgeActive(false);
        }else{

            VogueUIController.SetJudgeActive(true);
            Destroy(gameObject);
        }
	}
}
