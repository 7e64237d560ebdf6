/*
 * Opens the virtual market window and pushes a return step that closes it on the next
 * ReturnStacker return.
 */
using UnityEngine;

public class OpenCashPageStrategy : IMainMenuStrategy
{
    public void Execute()
    {
        VirtualMarketDisplayer.OpenWindow();
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, onReturn: () =>
        {
            VirtualMarketDisplayer.CloseWindow();
        }));
    }

}
