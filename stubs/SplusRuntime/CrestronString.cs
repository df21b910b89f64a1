// Stand-in for the control processor's SIMPL+ runtime: SIMPL+ text, as the user modules use it.
using System.Threading;

#pragma warning disable CS0660, CS0661 // compared with plain strings only, as the modules do

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    /// <summary>
    /// SIMPL+ text with the maximum length given to its constructor: longer text is cut to it.
    /// Every change wakes a Gather that waits on this text.
    /// </summary>
    public class CrestronString
    {
        readonly int maxLength;
        string text = "";

        public CrestronString( CrestronStringEncoding encoding, int maxLength, SplusObject owner )
        {
            this.maxLength = maxLength;
        }

        CrestronString( string text )
        {
            maxLength = text.Length;
            this.text = text;
        }

        public void UpdateValue( CrestronString value ) => Set( value.ToString() );

        internal void Set( string value )
        {
            lock ( this )
            {
                text = value.Length > maxLength ? value.Substring( 0, maxLength ) : value;
                Monitor.PulseAll( this );
            }
        }

        internal void Append( string value )
        {
            lock ( this )
                Set( text + value );
        }

        public override string ToString() => text;

        public static implicit operator CrestronString( string text ) => new CrestronString( text );

        public static CrestronString operator +( CrestronString a, CrestronString b ) => a.ToString() + b.ToString();

        public static bool operator ==( CrestronString a, string b ) => a.ToString() == b;

        public static bool operator !=( CrestronString a, string b ) => a.ToString() != b;
    }
}
