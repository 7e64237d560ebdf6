/*
 * One page of the community friend list. Awake builds its controller and subscribes to the Friends
 * proxy DAO. Each notification, and each direct UpdataVisual call from CommunityPanelUILoader,
 * clears the controller and loads the display again. OnDestroy drops the subscription.
 * VisualPageLabel writes min/max, e.g. 2/5.
 */
using UnityEngine;

public class CommunityPageUI : MonoBehaviour, IObservVisual
{
    private FriendsDAO friendsDAO;

    public UILabel nullFriendsLabel;
    public UILabel pageLabel;
    public CommunityPageType communityPageType;
    public CommunityPageController pageController;
    public UIGrid grid;
    public UIScrollView ScrollView;

    void Awake()
    {
        pageController = new CommunityPageController(this);
        friendsDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
        friendsDAO.RegistObserver(this);
    }
	void Start () 
    {
        
	}

    void OnDestroy()
    {
        if (friendsDAO != null) 
        {
            friendsDAO.RemoveRegister(this);
        }
    }

    #region IObservVisual implementation
    public void UpdataVisual()
    {
        pageController.Clear();
        pageController.LoaderDisplay();
    }
    #endregion

    private void UpdataPageLabel()
    {
        pageController.PageLabel();
    }

    public void VisualPageLabel(int min , int max)
    {
        pageLabel.text = min + "/" + max;
    }
}
