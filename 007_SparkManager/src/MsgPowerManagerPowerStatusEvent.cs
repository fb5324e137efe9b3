/*
 * Carries a power status message made of an integer addr and state plus four byte arrays, each
 * array written as a run of repeated elements, one per byte. SerializeProperties skips null
 * arrays. DeserializeProperties gathers every element of a given name into an ArrayList, then
 * copies the values into a new array only if at least one was found. Equals compares addr, then
 * each array element by element, then state, after the type and base checks; == handles null
 * operands first.
 */
namespace SparkManager
{
	using System;
	using System.Collections;
	using System.Xml;
	using Quaridex.Core;
	using Quaridex.QuaridexXML;

	/// <example>
	/// <code language="C#">
	/// MsgPowerManagerPowerStatusEvent p = new MsgPowerManagerPowerStatusEvent();
	/// </code>
	/// </example>
	public class MsgPowerManagerPowerStatusEvent : BaseMessage
	{
		public int addr;
		/// <summary>
		/// Each of the four arrays may be null. Equals treats null and non-null as different, and
		/// an empty array as different from null, while SerializeProperties writes nothing for
		/// either.
		/// </summary>
		public byte[] power_low;
		public byte[] power_cons;
		public byte[] power_save;
		public byte[] power_typ;
		public int state;

		public static bool operator == ( MsgPowerManagerPowerStatusEvent lhs, MsgPowerManagerPowerStatusEvent rhs )
		{
			if (System.Object.ReferenceEquals(lhs, null) && System.Object.ReferenceEquals(rhs, null))
				return true;

			if (System.Object.ReferenceEquals(lhs, null) || System.Object.ReferenceEquals(rhs, null))
				return false;

			return (lhs.Equals( (MsgPowerManagerPowerStatusEvent) rhs));
		}
		public static bool operator != ( MsgPowerManagerPowerStatusEvent lhs, MsgPowerManagerPowerStatusEvent rhs) { return !(lhs == rhs); }

		public override bool Equals( object obj )
		{
			if ((obj as MsgPowerManagerPowerStatusEvent) == null)
				return false;

			if (!base.Equals(obj))
				return false;

			MsgPowerManagerPowerStatusEvent objTmp = (MsgPowerManagerPowerStatusEvent) obj;

			if (this.addr != objTmp.addr)  // Test addr for object equality
					return false;
			// Exactly one side null means unequal; both null passes on to the next field.
			if ((this.power_low == null && objTmp.power_low != null) || (this.power_low != null && objTmp.power_low == null))
			{
				return false;
			}
			// Arrays are equal only with the same length and the same byte at every index; for
			// example, {1,2} equals {1,2} but not {1,2,0} or {2,1}.
			if (this.power_low != null && objTmp.power_low != null)
			{
				if (this.power_low.Length != objTmp.power_low.Length)
				{
					return false;
				}

				for (int i = 0; i < this.power_low.Length; i++)
				{
					if (this.power_low[i] != objTmp.power_low[i])
					{
						return false;
					}
				}
			}
			if ((this.power_cons == null && objTmp.power_cons != null) || (this.power_cons != null && objTmp.power_cons == null))
			{
				return false;
			}
			if (this.power_cons != null && objTmp.power_cons != null)
			{
				if (this.power_cons.Length != objTmp.power_cons.Length)
				{
					return false;
				}

				for (int i = 0; i < this.power_cons.Length; i++)
				{
					if (this.power_cons[i] != objTmp.power_cons[i])
					{
						return false;
					}
				}
			}
			if ((this.power_save == null && objTmp.power_save != null) || (this.power_save != null && objTmp.power_save == null))
			{
				return false;
			}
			if (this.power_save != null && objTmp.power_save != null)
			{
				if (this.power_save.Length != objTmp.power_save.Length)
				{
					return false;
				}

				for (int i = 0; i < this.power_save.Length; i++)
				{
					if (this.power_save[i] != objTmp.power_save[i])
					{
						return false;
					}
				}
			}
			if ((this.power_typ == null && objTmp.power_typ != null) || (this.power_typ != null && objTmp.power_typ == null))
			{
				return false;
			}
			if (this.power_typ != null && objTmp.power_typ != null)
			{
				if (this.power_typ.Length != objTmp.power_typ.Length)
				{
					return false;
				}

				for (int i = 0; i < this.power_typ.Length; i++)
				{
					if (this.power_typ[i] != objTmp.power_typ[i])
					{
						return false;
					}
				}
			}
			if (this.state != objTmp.state)  // Test state for object equality
					return false;


			return true;
		}
		public override int GetHashCode() { return base.GetHashCode(); }

		public override void SerializeProperties( XmlTextWriter xmlWriter )
		{
			xmlWriter.WriteElementString("addr", Convert.ToString(addr) );
			// Each byte becomes its own power_low element, so {3, 7} is written as two power_low
			// elements holding 3 and 7. Inside the loop the foreach variable shadows the field
			// name.
			if (this.power_low != null)
			{
				foreach (byte power_low in this.power_low)
				{
					xmlWriter.WriteElementString("power_low", Convert.ToString(power_low) );
				}
			}
			if (this.power_cons != null)
			{
				foreach (byte power_cons in this.power_cons)
				{
					xmlWriter.WriteElementString("power_cons", Convert.ToString(power_cons) );
				}
			}
			if (this.power_save != null)
			{
				foreach (byte power_save in this.power_save)
				{
					xmlWriter.WriteElementString("power_save", Convert.ToString(power_save) );
				}
			}
			if (this.power_typ != null)
			{
				foreach (byte power_typ in this.power_typ)
				{
					xmlWriter.WriteElementString("power_typ", Convert.ToString(power_typ) );
				}
			}
			xmlWriter.WriteElementString("state", Convert.ToString(state) );
		}
		public override void DeserializeProperties( string sXML )
		{
			int pos;
			string sTemp = "";
			// One ArrayList is reused for all four arrays and is cleared before each, so values
			// from one field never carry into the next.
			ArrayList aList = new ArrayList();

			addr = GetElementAsInt(sXML, "addr" );
			// pos goes to GetElement by reference and is set back to 0 before each array's scan,
			// so no scan begins where the previous array's scan left off.
			pos = 0;
			aList.Clear();
			sTemp = GetElement(sXML, "power_low", ref pos);
			// Collects power_low values until GetElement returns an empty string. Each text is
			// parsed by Convert.ToByte, which throws for non-numeric text or values outside 0 to
			// 255.
			while (sTemp != "")
			{
				byte val = Convert.ToByte(sTemp);
				aList.Add(val);
				sTemp = GetElement(sXML, "power_low", ref pos);
			}
			// With no power_low elements the field is not assigned, so it keeps whatever it held
			// before this call; for the two-element example the array becomes {3, 7}.
			if (aList.Count > 0)
			{
				this.power_low = new byte[aList.Count];
				for (int i = 0; i < aList.Count; i++)
				{
					this.power_low[i] = (byte) aList[i];
				}
			}
			pos = 0;
			aList.Clear();
			sTemp = GetElement(sXML, "power_cons", ref pos);
			while (sTemp != "")
			{
				byte val = Convert.ToByte(sTemp);
				aList.Add(val);
				sTemp = GetElement(sXML, "power_cons", ref pos);
			}
			if (aList.Count > 0)
			{
				this.power_cons = new byte[aList.Count];
				for (int i = 0; i < aList.Count; i++)
				{
					this.power_cons[i] = (byte) aList[i];
				}
			}
			pos = 0;
			aList.Clear();
			sTemp = GetElement(sXML, "power_save", ref pos);
			while (sTemp != "")
			{
				byte val = Convert.ToByte(sTemp);
				aList.Add(val);
				sTemp = GetElement(sXML, "power_save", ref pos);
			}
			if (aList.Count > 0)
			{
				this.power_save = new byte[aList.Count];
				for (int i = 0; i < aList.Count; i++)
				{
					this.power_save[i] = (byte) aList[i];
				}
			}
			pos = 0;
			aList.Clear();
			sTemp = GetElement(sXML, "power_typ", ref pos);
			while (sTemp != "")
			{
				byte val = Convert.ToByte(sTemp);
				aList.Add(val);
				sTemp = GetElement(sXML, "power_typ", ref pos);
			}
			if (aList.Count > 0)
			{
				this.power_typ = new byte[aList.Count];
				for (int i = 0; i < aList.Count; i++)
				{
					this.power_typ[i] = (byte) aList[i];
				}
			}
			state = GetElementAsInt(sXML, "state" );
		}
	}
}
