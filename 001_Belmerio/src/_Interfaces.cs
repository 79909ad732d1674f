/*
 * Declares two delegate signatures, one taking a DateTime, and a three-member enumeration.
 */
using System;

namespace Belmerio
{
    public delegate void ZmenaDatDatum(DateTime date);
    public delegate void ZmenaAutorizace();

    public enum UpozorneniType
    {
        None=0,
        Manualni=1,
        Pravidelne=2
    }
}
