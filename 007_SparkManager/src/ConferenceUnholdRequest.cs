/*
 * Models the resume-conference request by its single conferenceId. The == and != operators settle
 * null and same-instance cases, then defer to Equals. Equals needs both the base comparison and
 * the conference numbers to agree. Only conferenceId is written and read as a conferenceId
 * element.
 */
namespace SparkManager
{
      using System;
      using System.Xml;

      /// <summary>
      /// This request unholds an existing conference.
      /// </summary>
      public class ConferenceUnholdRequest : BaseRequest
      {
            /// <summary>
            /// ID of the conference to unhold.
            /// </summary>
            public int conferenceId;


            public static bool operator == ( ConferenceUnholdRequest lhs, ConferenceUnholdRequest rhs ) 
            {
                  // If both are null, or both are same instance, return true.
                  if ( System.Object.ReferenceEquals( lhs , rhs ) )
                  {
                        return true;
                  }

                  // If one is null, but not both, return false.
                  if ( ( (object) lhs == null ) || ( (object) rhs == null ) )
                  {
                        // The (object) casts force reference comparison; comparing the typed
                        // parameters to null would call this operator again and recurse without
                        // end.
                        return false;
                  }

                  // Now we know neither are null.  Compare values.
                  return lhs.Equals( rhs );
            }

            public static bool operator != ( ConferenceUnholdRequest lhs, ConferenceUnholdRequest rhs )
            {
                  return !( lhs == rhs );
            }

            public override bool Equals( object obj )
            {
                  // This goes through the overloaded == above, which returns from its null checks
                  // without calling Equals, so no loop forms.
                  if ( ( obj as ConferenceUnholdRequest ) == null )
                        return false;

                  if (!base.Equals( obj ) )
                        return false;

                  ConferenceUnholdRequest rhs = (ConferenceUnholdRequest)obj;

                  if (this.conferenceId != rhs.conferenceId) return false;

                  return true;
            }

            /// <summary>
            /// Leaves conferenceId out, so requests differing only in it hash alike, which Equals
            /// still tells apart.
            /// </summary>
            public override int GetHashCode()
            {
                  return base.GetHashCode();
            }


            /// <summary>
            /// Serialize object data that is not in the base class.
            /// </summary>
            public override void SerializeProperties ( XmlTextWriter xmlWriter )
            {
                  xmlWriter.WriteElementString( "conferenceId" , Convert.ToString(conferenceId) );
            }

            public override void DeserializeProperties( String sXML )
            {
                  // The element name must match the one SerializeProperties writes, or a written
                  // value, such as 42, won't come back.
                  this.conferenceId = this.GetElementAsInt( sXML, "conferenceId");

            }
      }
}
