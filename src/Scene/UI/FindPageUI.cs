/*
 * View for the friend search page: shows the invite text and clears the player ID input.
 */
using UnityEngine;

public class FindPageUI : MonoBehaviour
{
    public UIInput findPlayIDInput;
    public UILabel inviteLabel;

    public void SetInviteIDLabel(string text)
    {
        inviteLabel.text = text;
    }

    public void ClearInputContent()
    {
        findPlayIDInput.value = string.Empty;
    }
}
