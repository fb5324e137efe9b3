using System;
using System.Collections;
using System.Xml;

namespace SparkManager
{
	// Summary description for AlertSettings.
	public class AlertSettings : XMLObject 
	{
		// Members.
		public UserAlert[] alerts;
		public bool allowEnterToAnswerIncomingCall;
		
		/// <summary>
		/// Object comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator==(AlertSettings lhs, AlertSettings rhs)
		{
			if((object)lhs == null && (object)rhs == null)
				return true;
			if((object)lhs == null || (object)rhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Object not equal comparison operator.
		/// </summary>
		/// <param name="lhs">Left hand operand.</param>
		/// <param name="rhs">Right hand operand.</param>
		/// <returns></returns>
		public static bool operator!=(AlertSettings lhs, AlertSettings rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Compares object with another, returns True if they are equal.
		/// </summary>
		/// <param name="obj">Object to compare with this instance.</param>
		/// <returns>Returns  True if objects are equal, False otherwise.</returns>
		public override bool Equals(object obj)
		{
			if(!(obj is AlertSettings))
				return false;
			if(!base.Equals(obj))
				return false;
			AlertSettings alertSettings = (AlertSettings)obj;
			if((this.alerts == null && alertSettings.alerts != null) ||
				(this.alerts != null && alertSettings.alerts == null))
				return false;
			if(this.alerts != null && alertSettings.alerts != null)
			{
				if(this.alerts.Length != alertSettings.alerts.Length)
					return false;
				for(int i = 0; i < this.alerts.Length; i++)
				{
					if(this.alerts[i] != alertSettings.alerts[i])
						return false;
				}
			}
			if(this.allowEnterToAnswerIncomingCall != alertSettings.allowEnterToAnswerIncomingCall)
				return false;
			return true;
		}

		/// <summary>
		/// Used to identify the object.
		/// </summary>
		/// <returns>Returns unique identifier of the object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#region XMLObject Methods

		/// <summary>
		/// Serializes XML properites of the object.
		/// </summary>
		/// <param name="xmlWriter">XML stream to write object's XML to.</param>
		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// Write alerts.
			if(alerts != null)
			{
				foreach(UserAlert alert in alerts)
				{
					if(alert != null)
					{
						xmlWriter.WriteStartElement(null, "alerts", null);
						alert.SerializeProperties(xmlWriter);
						xmlWriter.WriteEndElement();
					}
				}
			}
			WriteBoolElement(xmlWriter, "allowEnterToAnswerIncomingCall", allowEnterToAnswerIncomingCall);
		}

		/// <summary>
		/// Deserializes XML properties and sets object's members.
		/// </summary>
		/// <param name="sXML">XML properties.</param>
		public override void DeserializeProperties(string sXML)
		{
			int				tempPos;
			string			tempXML = "";
			ArrayList		tempAlertList;

			tempAlertList = new ArrayList();
			tempPos = 0;
			tempAlertList.Clear();
			tempXML = GetElement(sXML, "alerts", ref tempPos);
			while(tempXML != "")
			{
				UserAlert tempAlert = new UserAlert();
				tempAlert.DeserializeProperties(tempXML);
				tempAlertList.Add(tempAlert);
				tempXML = GetElement(sXML, "alerts", ref tempPos);
			}
			if( tempAlertList.Count > 0 )
			{
				alerts = new UserAlert[tempAlertList.Count];
				for (int i=0; i<tempAlertList.Count; i++)
				{
					alerts[i] = (UserAlert)tempAlertList[i];
				}
			}
			allowEnterToAnswerIncomingCall = GetElementAsBool(sXML, "allowEnterToAnswerIncomingCall");
		}
		#endregion
	}
}
