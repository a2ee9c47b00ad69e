/*
 * Flags enum of display orientations in which each member has its own bit, so one value can hold
 * several orientations.
 */
using System;

namespace OneOf.Core.Models
{
    [Flags]
    public enum DisplayOrientation
    {
        /// <summary>
        /// None is zero, so a value with no bits set equals None.
        /// </summary>
        None = 0,
        DialUp = 1 << 0,
        DialDown = 1 << 1,
        NineUp = 1 << 2,
        SixUp = 1 << 3,
        ThreeUp = 1 << 4,
        TwelveUp = 1 << 5,
        NotStandard = 1 << 6,
        SevenThirtyUp = 1 << 7,
        FourThirtyUp = 1 << 8,
        OneThirtyUp = 1 << 9,
        TenThirtyUp = 1 << 10,
        NineUp45 = 1 << 11,
        SixUp45 = 1 << 12,
        SixUpMinus45 = 1 << 13,
        ThreeUp45 = 1 << 14,
        TwelveUp45 = 1 << 15,
        TwelveUpMinus45 = 1 << 16,
        SevenThirtyUp45 = 1 << 17,
        FourThirtyUp45 = 1 << 18,
        OneThirtyUp45 = 1 << 19,
        TenThirtyUp45 = 1 << 20,
        /// <summary>
        /// All ORs all 21 bits from 1 &lt;&lt; 0 to 1 &lt;&lt; 20, which gives 2^21 - 1 = 2097151.
        /// A new orientation is left out of All unless it is added here.
        /// </summary>
        All = DialDown | DialUp | ThreeUp | FourThirtyUp | FourThirtyUp45 | NineUp | NineUp45 | OneThirtyUp | OneThirtyUp45 | SevenThirtyUp | SevenThirtyUp45 | SixUp | SixUp45 | SixUpMinus45 | ThreeUp45 | TwelveUp | TwelveUp45 | TwelveUpMinus45 | NotStandard | TenThirtyUp | TenThirtyUp45
    }
}
