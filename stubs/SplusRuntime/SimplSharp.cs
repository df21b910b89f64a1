// Stand-in for the control processor's SIMPL+ runtime: the threading types the user modules name.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        /// <summary>Waits until no other thread holds it, then holds it.</summary>
        public void Enter() => Monitor.Enter( this );

        public void Leave() => Monitor.Exit( this );
    }

    public class CEvent
    {
        readonly AutoResetEvent signal = new AutoResetEvent( false );

        public void Close() => signal.Close();

        public bool Reset() => signal.Reset();

        public bool Set() => signal.Set();

        public bool Wait( int timeOutInMs ) => signal.WaitOne( timeOutInMs );
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() => mutex.Close();

        public void ReleaseMutex() => mutex.ReleaseMutex();

        public bool WaitForMutex() => mutex.WaitOne();
    }
}
