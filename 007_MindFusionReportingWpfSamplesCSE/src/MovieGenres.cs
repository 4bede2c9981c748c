/*
 * Flags enum of movie genres in which each genre is a distinct bit, so several combine into one
 * value: Drama | Crime is 0x0003. All, 0xffff, sets every bit used here.
 */
using System;

namespace MindFusion.Reporting.Wpf.Samples.CS.Exporting
{
    /// <summary>
    /// This enumeration holds all available movie genres
    /// </summary>
    [Flags]
    public enum MovieGenres
    {
        None        = 0x0000,
        Drama       = 0x0001,
        Crime       = 0x0002,
        Thriller    = 0x0004,
        Action      = 0x0008,
        Adventure   = 0x0010,
        SciFi       = 0x0020,
        Fantasy     = 0x0040,
        Mystery     = 0x0080,
        Romance     = 0x0100,
        All         = 0xffff
    }
}
