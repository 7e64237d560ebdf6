/*
 * Builds a short list of dating selections, placing the first selection marked as the answer at
 * the front and filling the rest with randomly drawn entries. Indices come from
 * RandomService.randbit, and any repeated draw is discarded and drawn again until three distinct
 * indices exist or the range is used up. Indices that fall outside the list are dropped when the
 * result is built.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

public class RandomDatingSelectionService
{
    private List<DatingSelection> SelectionList;

    public RandomDatingSelectionService(List<DatingSelection> datingSelection)
    {
        // An empty list leaves SelectionList null, which makes RandomSelectionProduce return null
        // rather than an empty list.
        if (datingSelection.Count > 0)
        {
            this.SelectionList = datingSelection;
        }
    }

    ~RandomDatingSelectionService()
    {
        this.SelectionList = null;
    }

    public List<DatingSelection> RandomSelectionProduce()
    {
        List<DatingSelection> selectionNewestSort = new List<DatingSelection>();
        List<int> randomSelectionIndex = new List<int>();

        if (this.SelectionList != null)
        {
            // Seeding the answer index first keeps the answer in the result when one exists,
            // because random draws only add indices not already present.
            this.AddAnswerSelection(randomSelectionIndex);
            this.RandomSelection(randomSelectionIndex, selectionNewestSort);
            return selectionNewestSort;
        }
        return null;
    }

    private void AddAnswerSelection(List<int> randomSelectionIndex)
    {
        foreach (var selection in this.SelectionList)
        {
            if (selection.Answer)
            {
                // FindIndex returns the index of the first entry equal to this one, and the break
                // keeps only the first answer.
                int findIndex = this.SelectionList.FindIndex(e => e.Equals(selection));
                randomSelectionIndex.Add(findIndex);
                break;
            }
        }
    }

    private void RandomSelection(List<int> selectionIndex, List<DatingSelection> result)
    {
        this.RandbitForDatingSelcetionIndex(0, this.SelectionList.Count, selectionIndex);

        foreach (var selectionIndex_temp in selectionIndex)
        {
            // Indices outside the list are skipped, so the result can hold fewer entries than
            // indices drawn.
            if (selectionIndex_temp < SelectionList.Count)
            {
                result.Add(SelectionList[selectionIndex_temp]);
            }
        }
    }

    private void RandbitForDatingSelcetionIndex(int minvaule, int maxvaule, List<int> result)
    {
        RandomService randomService = new RandomService();

        int randbitValue = randomService.randbit(minvaule, maxvaule);

        if (result.Contains(randbitValue) == false)
        {
            result.Add(randbitValue);
        }

        // Stops at three distinct indices or when the count reaches the range size; for example,
        // with two selections it stops at two.
        if (result.Count < 3 && result.Count < maxvaule - minvaule)
        {
            this.RandbitForDatingSelcetionIndex(minvaule, maxvaule, result);
        }
    }
}
