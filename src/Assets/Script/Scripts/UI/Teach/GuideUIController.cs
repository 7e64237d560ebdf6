/*
 * Picks the guide head from teachStatus: 1 calls SwitchHead(true), 2 calls SwitchHead(false), and
 * other values leave it alone. It then chains the heads, so finishing player creation calls
 * SwitchHead(false). Finishing the interface head reports completion to the server, sets
 * teachStatus to 3 and loads LoadingPage with HomePage next.
 */
using UnityEngine;

public class GuideUIController : MonoBehaviour
{
    //引導UI
    public GuideUI guideUI;
    //創建人物UIListener
    public CreatePlayerUIHead createPlayerHead;
    //介面引導
    public InterfaceGuideUIHead interfaceFuideHead;

    private void Start()
    {
        Init();

    }

    public void Init()
    {
        if (UserRecordInfo.teachStatus == 1)
        {
            guideUI.SwitchHead(true);
        }
        else if (UserRecordInfo.teachStatus == 2)
        {
            guideUI.SwitchHead(false);
        }

        RegisterEvent();
    }

    private void RegisterEvent()
    {
        createPlayerHead.Init(() =>
        {
            guideUI.SwitchHead(false);
        });
        interfaceFuideHead.Init(TeachCompleteAPI);
    }

    private void TeachCompleteAPI()
    {
        RequestLoginService service = new RequestLoginService();
        service.RequestBeginnerGuideComplete((data) =>
        {
            UserRecordInfo.teachStatus = 3;
            SceneInfo.LoadNextScene = "HomePage";
            Application.LoadLevel("LoadingPage");
        });
    }
}
