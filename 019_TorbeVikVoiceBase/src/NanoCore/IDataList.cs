/*
 * Declares a disposable source that lists the names of available VAD, channel and session data,
 * and reads each kind, or all three together, into keyed lists.
 */
using System;
using System.Collections.Generic;

namespace TorbeVik.Voice.Base.NanoCore
{
    public interface IDataList : IDisposable
    {
        List<string> FindAvailableVadData();
        List<string> FindAvailableChannelData();
        List<string> FindAvailableSessionData();

        AvailableDataList ReadAvailableVadData();
        AvailableDataList ReadAvailableChannelData();
        AvailableDataList ReadAvailableSessionData();
        AvailableDataSet ReadAvailableData();
    }//interface

}
