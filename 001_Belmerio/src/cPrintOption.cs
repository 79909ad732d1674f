/*
 * Holds print settings in public fields. By default the dates span DateTime.MinValue to
 * DateTime.MaxValue, every Tisknout flag except TisknoutJenomPozor is on, the indices are 0, and
 * the station list is empty.
 */
using System;
using System.Collections.Generic;

namespace Belmerio
{
    public class cPrintOption
    {
        public DateTime DatumOd = DateTime.MinValue;
        public DateTime DatumDo = DateTime.MaxValue;
        public bool EnabledTimeZone = true;
        public int TimeIndexFrom = 0;
        public int TimeIndexTo = 0;
        public int TypeIndex = 0;
        public List<cStaniceTV> Stanice = new List<cStaniceTV>();
        public bool TisknoutJenomPozor = false;
        public bool TisknoutObrazky = true;
        public bool TisknoutInfo = true;
        public bool TisknoutTyp = true;
        public bool TisknoutSTDZ = true;
        public bool TisknoutShowView = true;
        public bool TisknoutCisloKanalu = true;


        public int PrintType = 0;//0 programový plán,1 obrazkový program

    }
}
