/*
 * Shows exactly one of two guide roots: the create-player one when createPlayer is true, the
 * interface one otherwise.
 */
using UnityEngine;

//引導UI
public class GuideUI : MonoBehaviour
{
    public GameObject createPlayerHead;
    public GameObject interfaceGuideHead;

    //切換引導: 創建人物或介面引導
    public void SwitchHead(bool createPlayer)
    {
        createPlayerHead.SetActive(createPlayer);
        interfaceGuideHead.SetActive(!createPlayer);
    }
}
