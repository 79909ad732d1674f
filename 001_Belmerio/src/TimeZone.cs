/*
 * Declares named zone values, each backed by an explicit integer.
 */
using System;

namespace Belmerio
{
    public enum TimeZone
    {
        None=0,
        Zona12=720,
        Zona18=1080,
        Zona20=1200,
        Zona22=1320,
        ZonaNoc=2400
    }
}
