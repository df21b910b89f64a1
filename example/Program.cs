// The host's part: dotnet run --project example -- milaro <address> [debug]
//                or dotnet run --project example -- melbenor [debug]
// Loads the module, then reads typed lines until end of input or quit: d <join> <0|1> sets a
// digital input, a <join> <value> an analog input. Every output change is printed.
using System;
using System.Linq;
using Amplifier;
using Crestron.Logos.SplusObjects;
using Example;

bool debug = args.Contains( "debug" );
Action<string, uint, string> show = ( kind, join, value ) => Console.WriteLine( $"{kind} output {join}: {value}" );
SplusObject module = args.FirstOrDefault() switch
{
    "milaro" when args.Length > 1 => Host.Milaro( args[1], debug, show ),
    "melbenor" => Host.Melbenor( new SerialAmplifier(), debug, show ),
    _ => null
};
if ( module == null )
{
    Console.WriteLine( "usage: example milaro <address> [debug] | melbenor [debug]" );
    return 1;
}
string line;
while ( ( line = Console.ReadLine() ) != null && line != "quit" )
{
    string[] words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
    if ( words.Length == 3 && uint.TryParse( words[1], out uint join ) && ushort.TryParse( words[2], out ushort value ) )
    {
        if ( words[0] == "d" && module.m_DigitalInputList.TryGetValue( join, out var digital ) )
        {
            digital.Value = value;
            continue;
        }
        if ( words[0] == "a" && module.m_AnalogInputList.TryGetValue( join, out var analog ) )
        {
            analog.UshortValue = value;
            continue;
        }
    }
    Console.WriteLine( "type d <join> <0|1>, a <join> <value> or quit" );
}
return 0;
