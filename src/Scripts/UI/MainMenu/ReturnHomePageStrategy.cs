/*
 * Home click handler that pops one step from ReturnStacker.
 */
using UnityEngine;

public class ReturnHomePageStrategy : IMainMenuStrategy
{
    public void Execute()
    {
        ReturnStacker.Return();
    }

}
