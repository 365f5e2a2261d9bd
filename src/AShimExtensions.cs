using UnityEngine;

/// <summary>
/// useful things to stuff on
/// </summary>
public static class AShimExtensions
{
    /// <summary>
    /// Only the length of format matters, not its characters: 7 with "000" gives "007", -7 gives
    /// "-007", and 1234 stays "1234" since padding is never negative.
    /// </summary>
    public static string ToStringMy(this int value, string format)
    {
        bool isNegative = value < 0;

        // work on a positive number either way to do the formatting
        if (isNegative)
            value = -value;

        // convert to a string first since formatting ints is not supported; read as unsigned so
        // that int.MinValue, whose negation overflows, still reads as its magnitude
        var intString = ((uint)value).ToString();
        // The sign is added after padding, so it is not counted against the format width.
        var padding = format.Length - intString.Length;

        // pad any whole numbers to match | d's in format string
        for (var i = padding; i > 0; --i)
            intString = "0" + intString;

        // - for negative numbers
        if (isNegative)
            intString = "-" + intString;

        return intString;
    }
}
