/*
 * Defines a request that lists zero or more user ids, each sent as its own userId element.
 * Serialization writes one element per array entry. Deserialization walks the repeated userId
 * elements with a moving index and collects them into a new array. Equals requires matching base
 * state and the same ids in the same order.
 */
using System;
using System.Xml;
using System.Web;

namespace SparkManager
{	
	public class GetUserPresentityRequest:BaseRequest
	{
		public string[] userId;

		public static bool operator == (GetUserPresentityRequest lhs, GetUserPresentityRequest rhs) 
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
		public static bool operator != (GetUserPresentityRequest lhs, GetUserPresentityRequest rhs) 
		{   
			return !(lhs == rhs);
		}
		
		public override bool Equals(object obj)
		{
			if((obj as GetUserPresentityRequest) == null)
				return false ;
			if(!base.Equals(obj))
				return false ;

			GetUserPresentityRequest compare = (GetUserPresentityRequest)obj;
			// A null array and a non-null array are unequal, even when the non-null one is empty.
			if((userId == null && compare.userId != null) || (userId != null && compare.userId == null))
				return false ;
			if(userId != null && compare.userId != null)
			{
				if(userId.Length != compare.userId.Length)
					return false ;
				for( int i=0 ; i<userId.Length ; i++)
				{
					if(userId[i] != compare.userId[i])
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
			if(userId != null)
			{
				foreach(string str in userId)
				{
					xmlWriter.WriteElementString("userId",str);
				}
			}
		}

		public override void DeserializeProperties(string sXML)
		{
			string s2 = "";
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			{
				int nextIndex = 0 ;	// DataObjectMember: string - isComplexType: 'False'
				list.Clear();
				s2 = GetElement(sXML , "userId" , ref nextIndex );
				// Collection stops at the first empty string that GetElement returns. If nothing
				// was collected, userId is not assigned and stays null on a new instance.
				while( s2 != "" )
				{
					string ss = s2;
					list.Add(ss);
					s2 = GetElement(sXML , "userId" , ref nextIndex );
				}
				if(list.Count > 0)
				{
					userId = new string[list.Count];
					for( int i=0 ; i<list.Count ; i++)
					{
						userId[i] = (string)list[i];
					}
				}
			}
			return ;
		}

	}
}
