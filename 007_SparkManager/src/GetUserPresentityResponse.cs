/*
 * Defines a response that returns UserPresentity records, each wrapped in its own userPresentity
 * element. SerializeProperties opens the wrapper and lets each record write its own children.
 * DeserializeProperties extracts the inner content of each wrapper in turn and hands it to a new
 * UserPresentity to parse. Equals compares the base state, then compares the arrays by length and
 * by position using UserPresentity's != operator.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class GetUserPresentityResponse:BaseResponse
	{
		public UserPresentity[] userPresentity;

		public static bool operator == (GetUserPresentityResponse lhs, GetUserPresentityResponse rhs) 
		{
			if((object)lhs == null)
			{
				if((object)rhs == null)
					return true ;
				else
					return false ;
			}
			if((object)rhs == null)
				return false ;
			return lhs.Equals(rhs) ;
		}
		public static bool operator != (GetUserPresentityResponse lhs, GetUserPresentityResponse rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as GetUserPresentityResponse) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetUserPresentityResponse compare = (GetUserPresentityResponse)obj;
			if((userPresentity == null && compare.userPresentity != null) || (userPresentity != null && compare.userPresentity == null))
				return false ;
			if(userPresentity != null && compare.userPresentity != null)
			{
				if(userPresentity.Length != compare.userPresentity.Length)
					return false ;
				for( int i=0 ; i<userPresentity.Length ; i++)
				{
					if(userPresentity[i] != compare.userPresentity[i])
						return false ;
				}
			}
			return true ;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() ;
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			if(userPresentity != null)
			{
				foreach(UserPresentity obj in userPresentity)
				{
					// Null entries produce no element, so on read they are not recovered and the
					// later entries shift down one position.
					if(obj != null)
					{
						xmlWriter.WriteStartElement(null,"userPresentity",null);
						obj.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string s2 = "";
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			{
				int nextIndex = 0 ;	// DataObjectMember: userPresentity - isComplexType: 'True'
				list.Clear();
				// The shared nextIndex makes each call return the next userPresentity element, and
				// an empty result ends the loop. The array is built only after all elements have
				// been parsed, and only if at least one was found.
				s2 = GetElement(sXML , "userPresentity" , ref nextIndex );
				while( s2 != "" )
				{
					UserPresentity obj = new UserPresentity();
					obj.DeserializeProperties(s2);
					list.Add(obj);
					s2 = GetElement(sXML , "userPresentity" , ref nextIndex );
				}
				if(list.Count > 0)
				{
					userPresentity = new UserPresentity[list.Count];
					for( int i=0 ; i<list.Count ; i++)
					{
						userPresentity[i] = (UserPresentity)list[i];
					}
				}
			}
			return ;
		}

	}
}
