// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll): a plain, memory-backed
// replacement that lets the wrapper's code run where the suite and its device are not available.
using System;
using System.Diagnostics;

namespace PP_COM_Wrapper
{
    public delegate void PortEventHandler(string portName);
    public delegate void NotifyEventHandler(string msg);
    public delegate void DataReceivedEventHandler(object data);

    public partial class PSoCProgrammerCOM_ObjectClass
    {
        public event PortEventHandler Connected;
        public event PortEventHandler Disconnected;
        public event NotifyEventHandler Notify;
        public event DataReceivedEventHandler USB2IIC_ReceivedData;

        private int m_clientProcessID;

        public string Version()
        {
            return GetType().Assembly.GetName().Version.ToString();
        }

        public int _StartSelfTerminator(int clientProcessID)
        {
            try
            {
                Process.GetProcessById(clientProcessID);
            }
            catch (ArgumentException)
            {
                return -1;
            }
            m_clientProcessID = clientProcessID;
            return 0;
        }
    }
}
