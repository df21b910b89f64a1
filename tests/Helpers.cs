using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Xunit;

// The HTTP tests share port 80, and the console is captured: one test at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace UserModules.Tests
{
    static class Helpers
    {
        /// <summary>Polls until the condition holds or the time is up; tells whether it held.</summary>
        public static bool Within( int milliseconds, Func<bool> condition )
        {
            var clock = Stopwatch.StartNew();
            while ( !condition() )
            {
                if ( clock.ElapsedMilliseconds > milliseconds )
                    return false;
                Thread.Sleep( 10 );
            }
            return true;
        }

        public static bool Soon( Func<bool> condition ) => Within( 5000, condition );

        /// <summary>Presses and releases the digital input, as a button does.</summary>
        public static void Press( SplusObject module, uint join )
        {
            module.m_DigitalInputList[join].Value = 1;
            module.m_DigitalInputList[join].Value = 0;
        }

        public static void SetAnalog( SplusObject module, uint join, ushort value ) => module.m_AnalogInputList[join].UshortValue = value;

        public static ushort Analog( SplusObject module, uint join ) => module.m_AnalogOutputList[join].Value;

        public static ushort Digital( SplusObject module, uint join ) => module.m_DigitalOutputList[join].Value;
    }

    /// <summary>Collects what is written to the console while it is in use.</summary>
    sealed class ConsoleCapture : IDisposable
    {
        readonly TextWriter original = Console.Out;
        readonly StringWriter text = new StringWriter();

        public ConsoleCapture() { Console.SetOut( text ); }

        public bool Shows( string line ) => Helpers.Soon( () =>
        {
            lock ( Console.Out )
                return text.ToString().Contains( line );
        } );

        public void Dispose() => Console.SetOut( original );
    }
}
