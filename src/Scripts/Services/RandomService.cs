using System;

public class RandomService {
    public RandomService()
    { }
    /// <summary>
    /// 取指定範圍的亂數，以Guid作為亂數種子
    /// </summary>
    /// <returns></returns>
    public int randbit(int minvaule , int maxvaule)
    {
        // Seeds a new Random from a fresh Guid's hash on each call; maxvaule is exclusive, so
        // randbit(1, 7) returns 1 to 6.
        System.Random rnd = new System.Random(Guid.NewGuid().GetHashCode());

        int randomNumber = rnd.Next(minvaule, maxvaule);
        return randomNumber;
    }
}
