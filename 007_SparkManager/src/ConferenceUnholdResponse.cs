/*
 * Models the reply to a resume request, carrying conferenceId. Equality is by value: the operators
 * handle null and identical references, then Equals requires the base class's comparison to pass
 * and the numbers to match. Serialization adds only a conferenceId element on top of what the base
 * class handles, and deserialization reads that same element back.
 */
namespace SparkManager
{
      using System;
      using System.Xml;

      /// <summary>
      /// Returned from a ConferenceUnholdRequest message.
      /// </summary>
      public class ConferenceUnholdResponse : BaseResponse
      {
            /// <summary>
            /// The ID of the conference.
            /// </summary>
            public int conferenceId;


            public static bool operator == ( ConferenceUnholdResponse lhs, ConferenceUnholdResponse rhs ) 
            {
                  // If both are null, or both are same instance, return true.
                  if ( System.Object.ReferenceEquals( lhs , rhs ) )
                  {
                        return true;
                  }

                  // If one is null, but not both, return false.
                  if ( ( (object) lhs == null ) || ( (object) rhs == null ) )
                  {
                        // Casting to object makes these plain reference tests; without it the
                        // overloaded operator would call itself.
                        return false;
                  }

                  // Now we know neither are null.  Compare values.
                  return lhs.Equals( rhs );
            }

            public static bool operator != ( ConferenceUnholdResponse lhs, ConferenceUnholdResponse rhs )
            {
                  return !( lhs == rhs );
            }

            public override bool Equals( object obj )
            {
                  // Null, or an object of another type, fails here through the overloaded ==
                  // without reaching Equals.
                  if ( ( obj as ConferenceUnholdResponse ) == null )
                        return false;

                  if (!base.Equals( obj ) )
                        return false;

                  // This cast cannot fail, because the type check above has already passed.
                  ConferenceUnholdResponse rhs = (ConferenceUnholdResponse)obj;

                  if (this.conferenceId != rhs.conferenceId) return false;

                  return true;
            }

            public override int GetHashCode()
            {
                  // The hash ignores conferenceId, so replies equal under Equals still hash
                  // equally, while replies differing only by conference collide.
                  return base.GetHashCode();
            }


            /// <summary>
            /// Serialize object data that is not in the base class.
            /// </summary>
            public override void SerializeProperties ( XmlTextWriter xmlWriter )
            {
                  // For conferenceId 7 this writes an element named conferenceId holding the text
                  // 7.
                  xmlWriter.WriteElementString( "conferenceId" , Convert.ToString(conferenceId) );
            }

            public override void DeserializeProperties( String sXML )
            {
                  this.conferenceId = this.GetElementAsInt( sXML, "conferenceId");

            }
      }
}
