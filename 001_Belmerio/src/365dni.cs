using System;

namespace Belmerio
{
    public delegate void ZmenaStavuHandler(String txt);    // vyvolijcí zmena textu v listboxu aktualizace
    public delegate void ZmenaIkonyTray(int stav);    //  vyvolijcí zmena obrazku v ikone
    /// <summary>
    /// The new count is a full replacement, not a change.
    /// </summary>
    public delegate void ZmenaUpozorneniProPorad(int idPoradu, int novyPocetUpozorneni);    // vyvolijcí zmena poètu upozornìní

    /// <summary>
    /// Holds the int values passed to ZmenaIkonyTray; they start at 1, so a default 0 matches no
    /// icon state.
    /// </summary>
    public struct enumStavIkony      // stav ikony v traye a vedle nabídky
    {
        public const int OK = 1;
        public const int OffLine = 2;
        public const int Error = 3;
        public const int Animace = 4;
    }
}
