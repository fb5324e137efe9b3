/*  Source File: RingTone.cs
 *
 *  Description: Message info as specified in XSD
 */

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml.Serialization;

using System.Xml;

namespace SparkManager
{
    public class RingTone : XMLObject
    {
        /// <summary>
        /// Always written as a name element, and compared with ordinal string equality.
        /// </summary>
        public String name;

        public UInt32 waveType;

        public UInt32 activeFrequency;

        /// <summary>
        /// freq and amplitude are independent arrays; nothing here ties their lengths together.
        /// Each is written as repeated freq or amplitude elements in array order.
        /// </summary>
        public UInt32[] freq;

        public UInt32[] amplitude;

        public UInt32 loopCount;

        public UInt32 timeout;

        /// <summary>
        /// Stored and compared on its own. No code here keeps noOfNotes equal to notes.Length, so
        /// noOfNotes 3 with two notes is accepted and round-trips unchanged.
        /// </summary>
        public UInt32 noOfNotes;

        public Note[] notes;

        /// <summary>
        /// The four Cadence arrays share identical handling in Equals, SerializeProperties and
        /// DeserializeProperties, and differ only in the element name used on the wire.
        /// </summary>
        public Cadence[] internalCadence;

        public Cadence[] externalCadence;

        public Cadence[] priorityCadence;

        public Cadence[] intercomCadence;

        /// <summary>
        /// The null tests cast to object so they compare references instead of calling this
        /// operator again. Only two live objects reach Equals.
        /// </summary>
        public static bool operator ==( RingTone lhs, RingTone rhs )
        {
            if ( ( (object)lhs == null ) && ( (object)rhs == null ) ) return ( true );
            if ( ( (object)lhs == null ) || ( (object)rhs == null ) ) return ( false );
            return ( lhs.Equals( rhs ) );
        }

        public static bool operator !=( RingTone lhs, RingTone rhs )
        {
            return !( lhs == rhs );
        }

        /// <summary>
        /// Compares in declaration order: base state, name, the scalars, then each array by
        /// null-ness, length and element. The first mismatch returns false immediately.
        /// </summary>
        public override bool Equals( object obj )
        {
            if ( ( obj as RingTone ) == null )
            {
                return ( false );
            }
            if ( !base.Equals( obj ) )
            {
                return ( false );
            }
            RingTone temp = (RingTone)obj;
            // Ordinal string comparison, so "Ring" and "ring" differ. Two null names count as
            // equal.
            if ( name != temp.name )
            {
                return ( false );
            }
            if ( waveType != temp.waveType )
            {
                return ( false );
            }
            if ( activeFrequency != temp.activeFrequency )
            {
                return ( false );
            }
            // A null freq and an empty freq are unequal, even though both write no freq elements.
            if ( ( ( freq == null ) && ( temp.freq != null ) ) || ( ( freq != null ) && ( temp.freq == null ) ) )
            {
                return ( false );
            }
            if ( ( freq != null ) && ( temp.freq != null ) )
            {
                if ( freq.Length != temp.freq.Length )
                {
                    return ( false );
                }
                // Values must match at every index, so {440, 480} and {480, 440} are unequal.
                for ( int i = 0; i < freq.Length; i++ )
                {
                    if ( freq[i] != temp.freq[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( ( ( amplitude == null ) && ( temp.amplitude != null ) ) || ( ( amplitude != null ) && ( temp.amplitude == null ) ) )
            {
                return ( false );
            }
            if ( ( amplitude != null ) && ( temp.amplitude != null ) )
            {
                if ( amplitude.Length != temp.amplitude.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < amplitude.Length; i++ )
                {
                    if ( amplitude[i] != temp.amplitude[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( loopCount != temp.loopCount )
            {
                return ( false );
            }
            if ( timeout != temp.timeout )
            {
                return ( false );
            }
            // Checked separately from the notes array, so two tones with identical notes but
            // different noOfNotes are unequal.
            if ( noOfNotes != temp.noOfNotes )
            {
                return ( false );
            }
            if ( ( ( notes == null ) && ( temp.notes != null ) ) || ( ( notes != null ) && ( temp.notes == null ) ) )
            {
                return ( false );
            }
            if ( ( notes != null ) && ( temp.notes != null ) )
            {
                if ( notes.Length != temp.notes.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < notes.Length; i++ )
                {
                    // Uses the != declared for Note, so whether two notes match depends on that
                    // type.
                    if ( notes[i] != temp.notes[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( ( ( internalCadence == null ) && ( temp.internalCadence != null ) ) || ( ( internalCadence != null ) && ( temp.internalCadence == null ) ) )
            {
                return ( false );
            }
            if ( ( internalCadence != null ) && ( temp.internalCadence != null ) )
            {
                if ( internalCadence.Length != temp.internalCadence.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < internalCadence.Length; i++ )
                {
                    // The cadence arrays compare elements with Cadence's !=, in order, exactly as
                    // the notes array does with Note.
                    if ( internalCadence[i] != temp.internalCadence[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( ( ( externalCadence == null ) && ( temp.externalCadence != null ) ) || ( ( externalCadence != null ) && ( temp.externalCadence == null ) ) )
            {
                return ( false );
            }
            if ( ( externalCadence != null ) && ( temp.externalCadence != null ) )
            {
                if ( externalCadence.Length != temp.externalCadence.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < externalCadence.Length; i++ )
                {
                    if ( externalCadence[i] != temp.externalCadence[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( ( ( priorityCadence == null ) && ( temp.priorityCadence != null ) ) || ( ( priorityCadence != null ) && ( temp.priorityCadence == null ) ) )
            {
                return ( false );
            }
            if ( ( priorityCadence != null ) && ( temp.priorityCadence != null ) )
            {
                if ( priorityCadence.Length != temp.priorityCadence.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < priorityCadence.Length; i++ )
                {
                    if ( priorityCadence[i] != temp.priorityCadence[i] )
                    {
                        return ( false );
                    }
                }
            }
            if ( ( ( intercomCadence == null ) && ( temp.intercomCadence != null ) ) || ( ( intercomCadence != null ) && ( temp.intercomCadence == null ) ) )
            {
                return ( false );
            }
            if ( ( intercomCadence != null ) && ( temp.intercomCadence != null ) )
            {
                if ( intercomCadence.Length != temp.intercomCadence.Length )
                {
                    return ( false );
                }
                for ( int i = 0; i < intercomCadence.Length; i++ )
                {
                    if ( intercomCadence[i] != temp.intercomCadence[i] )
                    {
                        return ( false );
                    }
                }
            }
            return ( true );
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Writes in a fixed order: name, waveType, activeFrequency, freq entries, amplitude
        /// entries, loopCount, timeout, noOfNotes, notes, then the four cadence groups. Scalars are
        /// always written, even at 0. Arrays are written only when non-null.
        /// </summary>
        public override void SerializeProperties( XmlTextWriter xmlWriter )
        {
            xmlWriter.WriteElementString( "name", name );
            // Convert.ToString on a UInt32 gives plain decimal digits, so 440 becomes "440".
            xmlWriter.WriteElementString( "waveType", Convert.ToString( waveType ) );
            xmlWriter.WriteElementString( "activeFrequency", Convert.ToString( activeFrequency ) );
            if ( freq != null )
            {
                foreach ( uint _freq in freq )
                {
                    xmlWriter.WriteElementString( "freq", Convert.ToString( _freq ) );
                }
            }
            if ( amplitude != null )
            {
                foreach ( uint _amplitude in amplitude )
                {
                    xmlWriter.WriteElementString( "amplitude", Convert.ToString( _amplitude ) );
                }
            }
            xmlWriter.WriteElementString( "loopCount", Convert.ToString( loopCount ) );
            xmlWriter.WriteElementString( "timeout", Convert.ToString( timeout ) );
            xmlWriter.WriteElementString( "noOfNotes", Convert.ToString( noOfNotes ) );
            if ( notes != null )
            {
                foreach ( Note _notes in notes )
                {
                    // Null notes are skipped. {n1, null, n2} therefore writes two notes elements
                    // and reads back as a two-entry array, which no longer equals the original by
                    // the length check.
                    if ( _notes != null )
                    {
                        // Each note's fields sit inside their own notes wrapper, so each one can
                        // later be read back as a separate inner-text block.
                        xmlWriter.WriteStartElement( null, "notes", null );
                        _notes.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if ( internalCadence != null )
            {
                foreach ( Cadence _internalCadence in internalCadence )
                {
                    // Null cadence entries are skipped in the same way, so a round trip drops them
                    // and shortens the array.
                    if ( _internalCadence != null )
                    {
                        xmlWriter.WriteStartElement( null, "internalCadence", null );
                        _internalCadence.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if ( externalCadence != null )
            {
                foreach ( Cadence _externalCadence in externalCadence )
                {
                    if ( _externalCadence != null )
                    {
                        xmlWriter.WriteStartElement( null, "externalCadence", null );
                        _externalCadence.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if ( priorityCadence != null )
            {
                foreach ( Cadence _priorityCadence in priorityCadence )
                {
                    if ( _priorityCadence != null )
                    {
                        xmlWriter.WriteStartElement( null, "priorityCadence", null );
                        _priorityCadence.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            if ( intercomCadence != null )
            {
                foreach ( Cadence _intercomCadence in intercomCadence )
                {
                    if ( _intercomCadence != null )
                    {
                        xmlWriter.WriteStartElement( null, "intercomCadence", null );
                        _intercomCadence.SerializeProperties( xmlWriter );
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the scalars first, then rebuilds each array from its repeated elements. Reading
        /// does not depend on the order SerializeProperties writes in; every lookup goes by element
        /// name.
        /// </summary>
        public override void DeserializeProperties( String sXML )
        {
            int i;
            String sElementText = "";
            ArrayList elements = new ArrayList();

            // name takes GetElement's result directly. The UInt32 fields come from
            // GetElementAsUInt, with no presence flag recorded for any of them.
            name = GetElement( sXML, "name" );
            waveType = GetElementAsUInt( sXML, "waveType" );
            activeFrequency = GetElementAsUInt( sXML, "activeFrequency" );
            // i and elements are reset before each group. This keeps entries from the previous
            // group out of this array and restarts the search from the start of sXML.
            i = 0;
            elements.Clear();
            sElementText = GetElement( sXML, "freq", ref i );
            while ( sElementText != "" )
            {
                // Convert.ToUInt32 throws OverflowException for negative text such as "-1", and
                // FormatException for non-numeric text.
                UInt32 element = Convert.ToUInt32( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "freq", ref i );
            }
            // If no freq element is found, freq keeps its earlier value, which is null on a fresh
            // object.
            if ( elements.Count > 0 )
            {
                freq = new UInt32[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    // The ArrayList holds boxed UInt32 values, so the unboxing cast must name
                    // UInt32 exactly; casting to int here would throw InvalidCastException.
                    freq[j] = (UInt32)elements[j];
                }
            }
            // Same pattern as freq. Without this reset, amplitude would start with the freq values
            // already collected.
            i = 0;
            elements.Clear();
            sElementText = GetElement( sXML, "amplitude", ref i );
            while ( sElementText != "" )
            {
                UInt32 element = Convert.ToUInt32( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "amplitude", ref i );
            }
            if ( elements.Count > 0 )
            {
                amplitude = new UInt32[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    // Unboxed as UInt32, matching the type that was boxed.
                    amplitude[j] = (UInt32)elements[j];
                }
            }
            // These scalars are read independently of the arrays. noOfNotes is not checked against
            // the number of notes elements found below.
            loopCount = GetElementAsUInt( sXML, "loopCount" );
            timeout = GetElementAsUInt( sXML, "timeout" );
            noOfNotes = GetElementAsUInt( sXML, "noOfNotes" );
            i = 0;
            elements.Clear();
            // Each notes element found becomes a new Note, built from that element's inner text.
            sElementText = GetElement( sXML, "notes", ref i );
            while ( sElementText != "" )
            {
                Note element = new Note();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "notes", ref i );
            }
            // With no notes elements, the notes field keeps its previous value.
            if ( elements.Count > 0 )
            {
                notes = new Note[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    notes[j] = (Note)elements[j];
                }
            }
            i = 0;
            elements.Clear();
            // The four cadence groups repeat the notes pattern: reset i and the list, build one
            // Cadence per matching element, and assign the array only if at least one was found.
            sElementText = GetElement( sXML, "internalCadence", ref i );
            while ( sElementText != "" )
            {
                Cadence element = new Cadence();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "internalCadence", ref i );
            }
            if ( elements.Count > 0 )
            {
                internalCadence = new Cadence[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    internalCadence[j] = (Cadence)elements[j];
                }
            }
            i = 0;
            elements.Clear();
            // Uses the same reset-and-collect steps as internalCadence, under the externalCadence
            // element name.
            sElementText = GetElement( sXML, "externalCadence", ref i );
            while ( sElementText != "" )
            {
                Cadence element = new Cadence();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "externalCadence", ref i );
            }
            if ( elements.Count > 0 )
            {
                externalCadence = new Cadence[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    externalCadence[j] = (Cadence)elements[j];
                }
            }
            i = 0;
            elements.Clear();
            // Uses the same steps under the priorityCadence element name.
            sElementText = GetElement( sXML, "priorityCadence", ref i );
            while ( sElementText != "" )
            {
                Cadence element = new Cadence();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "priorityCadence", ref i );
            }
            if ( elements.Count > 0 )
            {
                priorityCadence = new Cadence[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    priorityCadence[j] = (Cadence)elements[j];
                }
            }
            i = 0;
            elements.Clear();
            // The last group, read under the intercomCadence element name, follows the same steps.
            sElementText = GetElement( sXML, "intercomCadence", ref i );
            while ( sElementText != "" )
            {
                Cadence element = new Cadence();
                element.DeserializeProperties( sElementText );
                elements.Add( element );
                sElementText = GetElement( sXML, "intercomCadence", ref i );
            }
            // As with every group, an empty result leaves intercomCadence untouched rather than
            // clearing it.
            if ( elements.Count > 0 )
            {
                intercomCadence = new Cadence[elements.Count];
                for ( int j = 0; j < elements.Count; j++ )
                {
                    intercomCadence[j] = (Cadence)elements[j];
                }
            }
        }
    }
}
