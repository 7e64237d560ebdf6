/*
 * Holds a list of selection texts and an ISelectorUI that shows them, and forwards a chosen index
 * to the current ISelectionStrategy. The usual order is ClearSelection, then AddSelection for each
 * option, then ShowSelection, then Select once a strategy is set.
 */
using System.Collections.Generic;

public class DiarySelectorController
{
    public DiarySelectorController(ISelectorUI selectorUI)
    {
        SelectionText = new List<string> ();
		this.SelectionUI = selectorUI;
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="DiarySelectorController"/> class.
    /// </summary>
    ~DiarySelectorController()
    {
        this.SelectionStrategy = null;
		this.SelectionUI = null;
    }

    public void SetSelectionStrategy(ISelectionStrategy strategy)
    {
        this.SelectionStrategy = strategy;
    }

    public void Select(int selectionIndex)
    {
        // Without a strategy, a choice is ignored.
        if (this.SelectionStrategy == null)
        {
            return;
        }

        this.SelectionStrategy.Select(selectionIndex);
    }

    public void ClearSelection ()
    {
        SelectionText.Clear();
    }

    public void AddSelection(string text)
    {
        SelectionText.Add(text);
    }

    public void ShowSelection()
    {
        this.SelectionUI.ShowSelection (SelectionText);
    }

	public void AnswerSelectionColor(SelectionUI selectionUI)
	{
		UIButton button = selectionUI.gameObject.GetComponent<UIButton>();
		// Copying the disabled sprite into the normal sprite makes an answered option look
		// disabled.
		button.normalSprite = button.disabledSprite;
	}

	private ISelectorUI SelectionUI;

    private ISelectionStrategy SelectionStrategy;

    private List<string> SelectionText;
}
