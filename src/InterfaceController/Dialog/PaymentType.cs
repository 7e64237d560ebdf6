/// <summary>
///     Enum describing different payment types.
/// </summary>
public enum PaymentType
{
    /// <summary>
    ///     No payment needed.
    /// </summary>
    None,

    /// <summary>
    ///     Coins are used as payment.
    /// </summary>
    Coin,

    /// <summary>
    ///     eCurrency are used as payment.
    /// </summary>
    eCurrency,
}
