// Stand-in for the serial amplifier that UserModule_MELBENOR drives: 16 inputs and 16 outputs,
// one reply line for each command line. Each reply starts with the prompt "> " and gives levels as
// three digits, so that the module's fixed read positions find the channel and the level.
using System;
using System.Text.RegularExpressions;

namespace Amplifier
{
    public class SerialAmplifier
    {
        const string Channel = "(1[0-6]|[1-9])";

        public bool Power = true;

        // Indexed by channel, 1 to 16; levels run from 0 to 100.
        public readonly int[] Route = new int[17], Gain = new int[17], Volume = new int[17];
        public readonly bool[] Mute = new bool[17];

        /// <summary>Takes one command line and answers it with one line ending in CR LF.</summary>
        public string Answer( string command )
        {
            lock ( this )
                return "> " + Apply( command.TrimEnd( '\r', '\n' ) ) + "\r\n";
        }

        string Apply( string command )
        {
            Match m;
            if ( command == "Status=Power" )
                return "Status=Power:" + OnOff( Power );
            if ( ( m = Regex.Match( command, "^System_Power=(On|Off)$" ) ).Success )
            {
                Power = m.Groups[1].Value == "On";
                return "System_Power=" + OnOff( Power );
            }
            if ( ( m = Regex.Match( command, $"^Switch_Audio=Input:Line:{Channel},Output:Speaker:{Channel}$" ) ).Success )
            {
                Route[Number( m, 2 )] = Number( m, 1 );
                return command;
            }
            if ( ( m = Regex.Match( command, $"^Input_Gain=Input:Line:{Channel},([+-])$" ) ).Success )
            {
                int input = Number( m, 1 );
                Gain[input] = Level( Gain[input] + ( m.Groups[2].Value == "+" ? 1 : -1 ) );
                return $"Input_Gain=Input:Line:{input},{Gain[input]:D3}";
            }
            if ( ( m = Regex.Match( command, $"^Output_Volume=Output:Speaker:{Channel},([+-]|-?\\d+)$" ) ).Success )
            {
                int output = Number( m, 1 );
                string change = m.Groups[2].Value;
                Volume[output] = Level( change == "+" ? Volume[output] + 1 : change == "-" ? Volume[output] - 1 : int.Parse( change ) );
                return $"Output_Volume=Output:Speaker:{output},{Volume[output]:D3}";
            }
            if ( ( m = Regex.Match( command, $"^Output_Mute=Output:Speaker:{Channel},(On|Off)$" ) ).Success )
            {
                int output = Number( m, 1 );
                Mute[output] = m.Groups[2].Value == "On";
                return $"Output_Mute=Output:Speaker:{output},{OnOff( Mute[output] )}";
            }
            if ( ( m = Regex.Match( command, $"^Status=Volume:Speaker:{Channel}$" ) ).Success )
                return $"Status=Volume:Output:Speaker:{Number( m, 1 )},{Volume[Number( m, 1 )]:D3}";
            if ( ( m = Regex.Match( command, $"^Status=Mute:Speaker:{Channel}$" ) ).Success )
                return $"Status=Mute:Output:Speaker:{Number( m, 1 )},{OnOff( Mute[Number( m, 1 )] )}";
            return "ERROR";
        }

        static int Number( Match match, int group ) => int.Parse( match.Groups[group].Value );

        static int Level( int value ) => Math.Clamp( value, 0, 100 );

        static string OnOff( bool on ) => on ? "ON" : "OFF";
    }
}
