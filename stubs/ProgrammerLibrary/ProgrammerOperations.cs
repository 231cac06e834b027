// Stand-in for the programmer suite's programming library (ProgrammerLibrary.dll): it programs a
// chip through the COM object stand-in that SetPPCOM hands it, where the real suite is not available.
using System;

namespace ProgrammerLibrary
{
    public delegate void AppendTextToLogHandler(string Actions, string Results, bool ShowTime);
    public delegate void AppendRangeToLogHandler(string[][] rows);
    public delegate void UpdateProgressBarHandler(int Value, int Max);
    public delegate void UpdatePowerStatusHandler(int power);
    public delegate void UpdateChipNameHandler(string familyName, string deviceName);
    public delegate void IGenProgHandler(int code, string parameters);

    public partial class ProgrammerOperations
    {
        public event AppendTextToLogHandler Event_AppendTextToLog;
        public event AppendRangeToLogHandler Event_AppendRangeToLog;
        public event UpdateProgressBarHandler Event_UpdateProgressBar;
        public event UpdatePowerStatusHandler Event_UpdatePowerStatus;
        public event UpdateChipNameHandler Event_UpdateChipName;
        public event IGenProgHandler Event_IGenProg;

        private dynamic m_ppCom;

        public void SetPPCOM(object pp)
        {
            m_ppCom = pp;
        }
    }
}
