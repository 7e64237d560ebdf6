/*
 * Fills the selector with three options and shows them. It then records how many SelectionUI
 * children appear, whether their labels match SelectionTextExpect, and the first selection's
 * object.
 */
using UnityEngine;

public class SelectionIntegrationTest : MonoBehaviour {

    public SelectorUI SelectorUI;

    public int SelectionCountExpect = 3;
    public int SelectionCountActual = 3;
    public string[] SelectionTextExpect = {
        "A.選項一",
        "B.選項二",
        "C.選項三"
    };
    public bool TextCorrect;
    public GameObject FirstSelection;

    private DiarySelectorController Controller;

    private void Start()
    {
        Controller = SelectorUI.SelectorController;
        Controller.ClearSelection();
        Controller.AddSelection("A.選項一");
        Controller.AddSelection("B.選項二");
        Controller.AddSelection("C.選項三");
        Controller.ShowSelection();

        SelectionUI[] selections = SelectorUI.GetComponentsInChildren<SelectionUI>();
        SelectionCountActual = selections.Length;

        int index = 0;
        TextCorrect = true;
        // Labels are compared by position, so the children must appear in the same order the
        // options were added.
        foreach (SelectionUI selection in selections)
        {
            string text = selection.ButtonLabel.text;
            if(SelectionTextExpect[index] != text)
            {
                TextCorrect = false;
            }
            index++;
        }

        FirstSelection = selections[0].gameObject;
    }
}
