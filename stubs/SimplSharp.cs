// Stand-in for the threading types of Crestron's SIMPL# library, which runs on a control processor and that no registry serves.
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// Empty here; the SIMPL# class has Enter and Leave.
    /// </summary>
    public class CCriticalSection
    {
    }

    public class CEvent : EventWaitHandle
    {
        public CEvent() : base(false, EventResetMode.AutoReset)
        {
        }

        public bool Wait(int timeOutInMs)
        {
            return WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public void Close()
        {
            mutex.Close();
        }

        public void ReleaseMutex()
        {
            mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return mutex.WaitOne();
        }
    }
}
