// Stand-in for the control processor's SIMPL+ runtime: its TCP client, on a real TCP connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SocketEventInfo
    {
        internal SocketEventInfo( int status ) { SocketStatus = status; }

        /// <summary>2 while connected, 0 once not.</summary>
        public int SocketStatus { get; }
    }

    public class SocketHandlerWrapper
    {
        readonly Func<object, object> handler;

        public SocketHandlerWrapper( Func<object, object> handler, bool flag ) { this.handler = handler; }

        internal static void RunEach( List<SocketHandlerWrapper> handlers, int status )
        {
            foreach ( var wrapper in handlers )
                wrapper.handler( new SocketEventInfo( status ) );
        }
    }

    public class SplusTcpClient
    {
        TcpClient connection;
        Thread reader;

        public SplusTcpClient( int bufferSize, SplusObject owner )
        {
            SocketRxBuf = new CrestronString( CrestronStringEncoding.eEncodingASCII, bufferSize, owner );
        }

        /// <summary>What has arrived and not been cleared, up to the size given.</summary>
        public CrestronString SocketRxBuf { get; }

        public List<SocketHandlerWrapper> OnSocketConnect { get; } = new List<SocketHandlerWrapper>();
        public List<SocketHandlerWrapper> OnSocketDisconnect { get; } = new List<SocketHandlerWrapper>();
        public List<SocketHandlerWrapper> OnSocketReceive { get; } = new List<SocketHandlerWrapper>();
        public List<SocketHandlerWrapper> OnSocketStatus { get; } = new List<SocketHandlerWrapper>();

        /// <summary>
        /// Starts connecting and returns at once. The events of the last connection come first, so
        /// this waits until it has closed and raised them all.
        /// </summary>
        internal int Connect( string address, int port )
        {
            if ( reader != null && reader != Thread.CurrentThread )
                reader.Join();
            var tcp = new TcpClient();
            connection = tcp;
            reader = new Thread( () => Run( tcp, address, port ) ) { IsBackground = true };
            reader.Start();
            return 0;
        }

        /// <summary>Connects, then reads until either side closes, raising every event of the connection in order.</summary>
        void Run( TcpClient tcp, string address, int port )
        {
            bool connected = false;
            try
            {
                tcp.Connect( address, port );
                connected = true;
                SocketHandlerWrapper.RunEach( OnSocketStatus, 2 );
                SocketHandlerWrapper.RunEach( OnSocketConnect, 2 );
                var stream = tcp.GetStream();
                var buffer = new byte[tcp.ReceiveBufferSize];
                int count;
                while ( ( count = stream.Read( buffer, 0, buffer.Length ) ) > 0 )
                {
                    SocketRxBuf.Append( Encoding.Latin1.GetString( buffer, 0, count ) );
                    SocketHandlerWrapper.RunEach( OnSocketReceive, 2 );
                }
            }
            catch ( Exception e ) when ( e is SocketException || e is IOException || e is ObjectDisposedException ) { }
            tcp.Close();
            SocketHandlerWrapper.RunEach( OnSocketStatus, 0 );
            if ( connected )
                SocketHandlerWrapper.RunEach( OnSocketDisconnect, 0 );
        }

        /// <summary>The number of bytes sent, or -1 when there is no open connection.</summary>
        internal int Send( string data )
        {
            byte[] bytes = Encoding.Latin1.GetBytes( data );
            try
            {
                connection.GetStream().Write( bytes, 0, bytes.Length );
                return bytes.Length;
            }
            catch ( Exception e ) when ( e is InvalidOperationException || e is IOException || e is ObjectDisposedException )
            {
                return -1;
            }
        }

        internal int Disconnect()
        {
            connection?.Close();
            return 0;
        }
    }
}
