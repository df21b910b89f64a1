// Stand-in for the control processor's SIMPL+ runtime: the base of a user module and the small
// types its generated code names.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public abstract class SplusObject
    {
        // The module's signals by join number, as it registers them; the host reaches them here.
        public Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        public Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        public Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();
        public Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();

        protected SplusStructureBase NVRAM;

        protected SplusObject( string instanceName, string referenceId, CrestronStringEncoding encoding ) { }

        /// <summary>Raised on every output change: kind ("digital", "analog" or "serial"), join, new value.</summary>
        public event Action<string, uint, string> OutputChange;

        internal void Publish( string kind, uint join, string value ) => OutputChange?.Invoke( kind, join, value );

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain( object obj );

        /// <summary>The host sets the inputs and parameters before it runs FunctionMain, so they are ready here.</summary>
        protected void WaitForInitializationComplete() { }

        protected SplusExecutionContext SplusThreadStartCode( object eventInfo ) => new SplusExecutionContext();

        protected SplusExecutionContext SplusFunctionMainStartCode() => new SplusExecutionContext();

        protected void ObjectCatchHandler( Exception e ) => Console.WriteLine( e );

        protected void ObjectFinallyHandler( object eventInfo = null ) { }

        protected void Trace( string format, params object[] args ) => Console.WriteLine( format, args );

        protected void MakeString( CrestronString target, string format, params object[] args ) =>
            target.UpdateValue( string.Format( format, args ) );
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase( SplusObject owner ) { }

        /// <summary>The modules keep nothing in NVRAM, so there is nothing to list.</summary>
        public void PopulateCustomAttributeList( bool flag ) { }
    }

    [AttributeUsage( AttributeTargets.Class )]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute( int size, bool flag1, bool flag2 ) { }
    }

    public class SocketInfo
    {
        public SocketInfo( int resolveHostName, SplusObject owner ) { ResolveHostName = resolveHostName != 0; }

        public bool ResolveHostName { get; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }
}
