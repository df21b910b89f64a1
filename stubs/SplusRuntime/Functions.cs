// Stand-in for the control processor's SIMPL+ runtime: the SIMPL+ functions the user modules call.
using System;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        /// <summary>The 1-based position of needle in text from start on, 0 when absent; case-sensitive.</summary>
        public static int Find( CrestronString needle, CrestronString text, int start = 1 ) =>
            text.ToString().IndexOf( needle.ToString(), start - 1, StringComparison.Ordinal ) + 1;

        /// <summary>Up to length characters of text from the 1-based position start.</summary>
        public static CrestronString Mid( CrestronString text, int start, int length )
        {
            string s = text.ToString();
            int from = Math.Clamp( start - 1, 0, s.Length );
            return s.Substring( from, Math.Min( length, s.Length - from ) );
        }

        public static CrestronString Right( CrestronString text, int length )
        {
            string s = text.ToString();
            return s.Substring( Math.Max( 0, s.Length - length ) );
        }

        public static int Length( CrestronString text ) => text.ToString().Length;

        /// <summary>The first run of digits in text, whatever stands before it; the sign is not read; 0 when there is none.</summary>
        public static int Atoi( CrestronString text )
        {
            int value = 0;
            bool inDigits = false;
            foreach ( char c in text.ToString() )
            {
                if ( char.IsAsciiDigit( c ) )
                {
                    value = value * 10 + ( c - '0' );
                    inDigits = true;
                }
                else if ( inDigits )
                    break;
            }
            return value;
        }

        /// <summary>Waits the given hundredths of a second.</summary>
        public static void Delay( int hundredths ) => Thread.Sleep( hundredths * 10 );

        /// <summary>The highest index of the array.</summary>
        public static int GetNumArrayRows( Array array ) => array.Length - 1;

        public static void ClearBuffer( CrestronString buffer ) => buffer.Set( "" );

        /// <summary>
        /// Waits until the delimiter is in the buffer, then removes and returns the text up to and
        /// including it.
        /// </summary>
        public static CrestronString Gather( CrestronString delimiter, CrestronString buffer )
        {
            string end = delimiter.ToString();
            lock ( buffer )
            {
                int at;
                while ( ( at = buffer.ToString().IndexOf( end, StringComparison.Ordinal ) ) < 0 )
                    Monitor.Wait( buffer );
                string text = buffer.ToString();
                buffer.Set( text.Substring( at + end.Length ) );
                return text.Substring( 0, at + end.Length );
            }
        }

        public static bool TestForTrue( int value ) => value != 0;

        public static int BoolToInt( bool value ) => value ? 1 : 0;

        /// <summary>The 1-based member of the InOutArray whose change runs this event.</summary>
        public static int GetLastModifiedArrayIndex( SignalEventArgs args ) => args.Index;

        public static int SocketConnectClient( SplusTcpClient client, CrestronString address, ushort port, ushort reconnect ) =>
            client.Connect( address.ToString(), port );

        public static int SocketSend( SplusTcpClient client, CrestronString data ) => client.Send( data.ToString() );

        public static int SocketDisconnectClient( SplusTcpClient client ) => client.Disconnect();
    }
}
