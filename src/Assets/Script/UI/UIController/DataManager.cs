/*
 * Writes fixed starting values to PlayerPrefs; SaveData is private and is not called inside this
 * class.
 */
using UnityEngine;

public class DataManager : MonoBehaviour
{
    public DataManager ()
    {
    }

    void SaveData ()
    {
        PlayerPrefs.SetInt ("System_Tickets", 5);
        PlayerPrefs.SetInt ("Other_Tickets", 30);
        PlayerPrefs.SetInt ("Current_Story", 1);

        for (int i = 0; i < 10; i++) {
            // Keys "Loves0" to "Loves9" get 100, 110, and so on up to 190.
            PlayerPrefs.SetInt ("Loves" + i, 100 + (i * 10));
        }

        PlayerPrefs.Save ();
    }
}
