// Stand-in for the HTTP amplifier that UserModule_MILARO drives: 16 inputs and 16 outputs,
// set through POST /cgi/com.cgi and read through /xml/status.xml and /xml/init.xml on port 80.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Amplifier
{
    public class HttpAmplifier
    {
        // A form field the module sends, for a channel 1 to 16; other fields are not applied.
        const string Channel = "(1[0-6]|[1-9])";
        static readonly Regex Field = new Regex(
            $"^(iCh(?<in>{Channel})_oCh(?<out>{Channel})_Set|oCh(?<out>{Channel})_(?<what>Mute|Volume)|iCh(?<in>{Channel})_(?<what>Gain))=(?<value>-?\\d+)$" );

        readonly TcpListener listener;

        public string Name = "Amplifier stand-in", Model = "16x16", Mac = "02:00:00:00:00:01", Firmware = "1.0";

        // Indexed by channel, 1 to 16: the input routed to each output, the gain of each input,
        // the volume and mute (0 or 1) of each output.
        public readonly int[] Route = new int[17], Gain = new int[17], Volume = new int[17], Mute = new int[17];

        public HttpAmplifier( IPAddress address ) { listener = new TcpListener( address, 80 ); }

        /// <summary>Starts listening and serves one request a connection, one connection at a time.</summary>
        public void Start()
        {
            listener.Start();
            new Thread( () =>
            {
                while ( true )
                    using ( var client = listener.AcceptTcpClient() )
                        Serve( client.GetStream() );
            } ) { IsBackground = true }.Start();
        }

        void Serve( NetworkStream stream )
        {
            string request = "";
            var buffer = new byte[4096];
            int headerEnd;
            while ( ( headerEnd = request.IndexOf( "\r\n\r\n", StringComparison.Ordinal ) ) < 0
                || request.Length < headerEnd + 4 + ContentLength( request ) )
            {
                int count = stream.Read( buffer, 0, buffer.Length );
                if ( count == 0 )
                    return;
                request += Encoding.ASCII.GetString( buffer, 0, count );
            }
            string requestLine = request.Substring( 0, request.IndexOf( "\r\n", StringComparison.Ordinal ) );
            bool post = requestLine == "POST /cgi/com.cgi HTTP/1.1";
            // The page, or for the POST the fields it applied.
            string answer = requestLine switch
            {
                "POST /cgi/com.cgi HTTP/1.1" => Apply( request.Substring( headerEnd + 4 ) ),
                "GET /xml/status.xml HTTP/1.1" => Page( "status", true ),
                "GET /xml/init.xml HTTP/1.1" => Page( "init", false ),
                _ => null
            };
            Console.WriteLine( $"{requestLine}: {( answer == null ? "not found" : post ? "applied " + answer : "answered" )}" );
            string body = post ? "<result>OK</result>" : answer;
            string response = body == null
                ? "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"
                : $"HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n{body}";
            byte[] bytes = Encoding.ASCII.GetBytes( response );
            stream.Write( bytes, 0, bytes.Length );
        }

        static int ContentLength( string request )
        {
            var match = Regex.Match( request, @"\r\nContent-Length: (\d+)\r\n", RegexOptions.IgnoreCase );
            return match.Success ? int.Parse( match.Groups[1].Value ) : 0;
        }

        string Apply( string form )
        {
            var applied = new List<string>();
            foreach ( string field in form.Split( '&' ) )
            {
                var match = Field.Match( field );
                if ( !match.Success )
                    continue;
                int value = int.Parse( match.Groups["value"].Value );
                int output = match.Groups["out"].Success ? int.Parse( match.Groups["out"].Value ) : 0;
                int input = match.Groups["in"].Success ? int.Parse( match.Groups["in"].Value ) : 0;
                switch ( match.Groups["what"].Value )
                {
                    case "Mute": Mute[output] = value; break;
                    case "Volume": Volume[output] = value; break;
                    case "Gain": Gain[input] = value; break;
                    default: Route[output] = input; break;
                }
                applied.Add( field );
            }
            return string.Join( "&", applied );
        }

        string Page( string root, bool withLevels )
        {
            var page = new StringBuilder( $"<?xml version=\"1.0\"?>\n<{root}>\n" );
            page.Append( $"<amplifierName>{Name}</amplifierName>\n<amplifierModel>{Model}</amplifierModel>\n" );
            page.Append( $"<amplifierMAC>{Mac}</amplifierMAC>\n<amplifierFirmwareString>{Firmware}</amplifierFirmwareString>\n" );
            for ( int channel = 1; withLevels && channel <= 16; channel++ )
            {
                page.Append( $"<iCh{channel}_Gain>{Gain[channel]}</iCh{channel}_Gain>" );
                page.Append( $"<oCh{channel}_Volume>{Volume[channel]}</oCh{channel}_Volume>" );
                page.Append( $"<oCh{channel}_Mute>{Mute[channel]}</oCh{channel}_Mute>\n" );
            }
            return page.Append( $"</{root}>\n" ).ToString();
        }
    }
}
