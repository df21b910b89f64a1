// Stand-in for the control processor's SIMPL+ runtime: the signals (joins) of a user module. The
// host sets the inputs and parameters; each output change reaches it through SplusObject.OutputChange.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs
    {
        internal SignalEventArgs( int index ) { Index = index; }

        internal int Index { get; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper( Func<object, object> handler, bool flag ) { this.handler = handler; }

        /// <summary>Runs each handler on its own thread, as SIMPL+ runs events.</summary>
        internal static void RunEach( List<InputChangeHandlerWrapper> handlers, int arrayIndex )
        {
            foreach ( var wrapper in handlers )
                new Thread( () => wrapper.handler( new SignalEventArgs( arrayIndex ) ) ) { IsBackground = true }.Start();
        }
    }

    /// <summary>Signals of one kind, indexed from 1.</summary>
    public class InOutArray<T>
    {
        readonly T[] members;

        public InOutArray( int count, SplusObject owner ) { members = new T[count + 1]; }

        public T this[long index]
        {
            get => members[index];
            set => members[index] = value;
        }
    }

    public class DigitalInput
    {
        readonly int arrayIndex;
        ushort value;

        public DigitalInput( uint join, SplusObject owner ) : this( join, join, owner ) { }

        public DigitalInput( uint join, uint arrayBase, SplusObject owner ) { arrayIndex = (int)( join - arrayBase ) + 1; }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>Set by the host: 0 to 1 runs the push handlers, 1 to 0 the release handlers.</summary>
        public ushort Value
        {
            get => value;
            set
            {
                ushort level = (ushort)( value != 0 ? 1 : 0 );
                if ( level == this.value )
                    return;
                this.value = level;
                InputChangeHandlerWrapper.RunEach( level == 1 ? OnDigitalPush : OnDigitalRelease, arrayIndex );
            }
        }
    }

    public class AnalogInput
    {
        readonly int arrayIndex;
        ushort value;

        public AnalogInput( uint join, SplusObject owner ) : this( join, join, owner ) { }

        public AnalogInput( uint join, uint arrayBase, SplusObject owner ) { arrayIndex = (int)( join - arrayBase ) + 1; }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>Set by the host; each setting runs the change handlers.</summary>
        public ushort UshortValue
        {
            get => value;
            set
            {
                this.value = value;
                InputChangeHandlerWrapper.RunEach( OnAnalogChange, arrayIndex );
            }
        }
    }

    /// <summary>A serial input that keeps what it receives, up to its size, until the module takes it.</summary>
    public class BufferInput : CrestronString
    {
        public BufferInput( uint join, int size, SplusObject owner ) : base( CrestronStringEncoding.eEncodingASCII, size, owner ) { }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>Called by the host: appends the received text and runs the change handlers.</summary>
        public void Receive( string text )
        {
            Append( text );
            InputChangeHandlerWrapper.RunEach( OnSerialChange, 1 );
        }
    }

    /// <summary>A module parameter, set by the host before the module starts.</summary>
    public class StringParameter : CrestronString
    {
        public StringParameter( uint join, SplusObject owner ) : base( CrestronStringEncoding.eEncodingASCII, 255, owner ) { }
    }

    /// <summary>An output of the module; the host learns of each change through SplusObject.OutputChange.</summary>
    public abstract class Output
    {
        readonly string kind;
        readonly uint join;
        readonly SplusObject owner;
        string shown;

        protected Output( string kind, uint join, SplusObject owner, string initial )
        {
            this.kind = kind;
            this.join = join;
            this.owner = owner;
            shown = initial;
        }

        /// <summary>Takes the value and tells the host of it when it differs from the last one.</summary>
        protected void Show( string value )
        {
            if ( value == shown )
                return;
            shown = value;
            owner.Publish( kind, join, value );
        }

        public override string ToString() => shown;
    }

    public class DigitalOutput : Output
    {
        public DigitalOutput( uint join, SplusObject owner ) : base( "digital", join, owner, "0" ) { }

        /// <summary>Any non-zero value drives the output high.</summary>
        public ushort Value
        {
            get => ushort.Parse( ToString() );
            set => Show( value != 0 ? "1" : "0" );
        }
    }

    public class AnalogOutput : Output
    {
        public AnalogOutput( uint join, SplusObject owner ) : base( "analog", join, owner, "0" ) { }

        public ushort Value
        {
            get => ushort.Parse( ToString() );
            set => Show( value.ToString() );
        }
    }

    public class StringOutput : Output
    {
        public StringOutput( uint join, SplusObject owner ) : base( "serial", join, owner, "" ) { }

        public void UpdateValue( CrestronString value ) => Show( value.ToString() );
    }
}
