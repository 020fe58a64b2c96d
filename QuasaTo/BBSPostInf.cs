using System;
using System.Collections.Generic;

namespace QuasaTo
{
    /// <summary>
    /// Sender to the external LED board (BBSPost or BBSPost2, chosen by BBSPostFactory).
    /// </summary>
    interface BBSPostInf
    {
        void SendPosLedBBS(TimeSpan raceTime, List<BBSDate> bbsDatas);

        void SendPosLedBBS(List<BBSDate> bbsDatas);

        void Close();
    }
}
