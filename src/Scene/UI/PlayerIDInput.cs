/*
 * Picks a player by typed ID. An ID from 1 to 50 stores a new PlayerData and loads HomePage
 * through the loading scene; any other value shows a message dialog.
 */
using UnityEngine;

public class PlayerIDInput : MonoBehaviour
{
    public UIInput playerIDInput;

    public void ClickPlayerIDInput()
    {
        int playerID = 0;

        if (playerIDInput.value != string.Empty)
        {
            // Empty input stays 0 and fails the range check. Non-numeric text makes int.Parse
            // throw before the check.
            playerID = int.Parse(playerIDInput.value);
        }
        
        if(playerID > 0 && playerID <= 50)
        {
            UserRecordInfo.player = new PlayerData() { Playerid = playerID };
            SceneInfo.LoadNextScene = "HomePage";
            Application.LoadLevel("LoadingPage");
            return;
        }
        ServerMessageDialogFactory dialogFactory = 
            new ServerMessageDialogFactory("拜託請輸入1到50之間的任意數", ServerMessageType.Message);
        dialogFactory.CreateDialog();
    }
	
}
