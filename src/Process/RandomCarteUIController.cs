/*
 * Wraps a random-player card UI and forwards invite and visit actions to
 * RequestFriendsBehaviorService without callbacks.
 */
using Assets.Script.DataAccess;

public class RandomCarteUIController {
    public RandomCarteUI randomCarteUI;

    public RandomCarteUIController(RandomCarteUI randomCarteUI) {
        this.randomCarteUI = randomCarteUI;
    }

    public string DisplayLoginTime(string logintime) {
        string result = string.Empty;

        // Appends a fixed suffix to the given login time text.
        result += logintime + "前登陸";

        return result;
    }

    public void Invite(Friend player) {
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(player, null);
        service.InviteFriend(null);
    }

    public void Visit(Friend player) {
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(player, null);
        service.VisitFriend();
    }

    ~RandomCarteUIController() {
        randomCarteUI = null;
    }
}
