/*
 * Defines the request and reply messages for the user-mode calls: listing modes and addresses,
 * updating or activating a mode, adding, updating or removing an address, linking an address to a
 * device, and adding or configuring a device in a mode. Requests derive from BaseRequest and
 * replies from BaseResponse. The replies and the two list requests add no fields, so their
 * equality and XML output rest on the base class alone. Requests with parameters write each one as
 * a named element and read it back by that name, and nested objects are wrapped in one element and
 * handed to UserMode or UserAddress.
 */
using System;
using System.Xml;

namespace VELNOLIA.XML
{
	/// <summary>
	/// This request carries no parameters of its own, so two instances are equal whenever
	/// BaseRequest.Equals says so.
	/// </summary>
	public class GetAllUserModesRequest : BaseRequest
	{
		public static bool operator ==(GetAllUserModesRequest lhs, GetAllUserModesRequest rhs)
		{
			// Both null is equal and exactly one null is unequal; ReferenceEquals keeps these
			// checks from re-entering this operator.
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(GetAllUserModesRequest lhs, GetAllUserModesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			// The as-cast rejects null and any object that is neither this type nor a subclass of
			// it, so comparing with another request class returns false even when the base fields
			// match.
			if (obj as GetAllUserModesRequest == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserModesRequest c = (GetAllUserModesRequest)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// This reply adds nothing to BaseResponse, so equality is the type check plus the base
	/// comparison.
	/// </summary>
	public class GetAllUserModesResponse : BaseResponse
	{
		public static bool operator ==(GetAllUserModesResponse lhs, GetAllUserModesResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(GetAllUserModesResponse lhs, GetAllUserModesResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as GetAllUserModesResponse == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserModesResponse c = (GetAllUserModesResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Wraps a whole UserMode, with its devices and their addresses, under a single "userMode"
	/// element.
	/// </summary>
	public class UpdateUserModeRequest : BaseRequest
	{
		// API Params
		public UserMode userMode = null;

		public static bool operator ==(UpdateUserModeRequest lhs, UpdateUserModeRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UpdateUserModeRequest lhs, UpdateUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as UpdateUserModeRequest == null) return false;
			if (!base.Equals(obj)) return false;

			UpdateUserModeRequest c = (UpdateUserModeRequest)obj;

			// UserMode's != is null-safe and compares field by field, recursing into devices, so
			// two requests holding separately built but identical modes are equal.
			if (this.userMode != c.userMode) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// userMode must be set before this runs; the next line dereferences it, so a request
			// left at its null default throws NullReferenceException.
			xmlWriter.WriteStartElement(null, "userMode", null);
			userMode.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}

		public override void DeserializeProperties(string sXML)
		{
			// GetElement yields the content of "userMode", which UserMode then parses itself; an
			// empty result leaves userMode as it was, which is null on a fresh request.
			string sParsedXML = GetElement(sXML, "userMode");

			if (sParsedXML != "")
			{
				this.userMode = new UserMode();
				this.userMode.DeserializeProperties(sParsedXML);
			}
		}
	}

	/// <summary>
	/// This reply has no fields of its own, so equality rests on the type check and BaseResponse.
	/// </summary>
	public class UpdateUserModeResponse : BaseResponse
	{
		public static bool operator ==(UpdateUserModeResponse lhs, UpdateUserModeResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UpdateUserModeResponse lhs, UpdateUserModeResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as UpdateUserModeResponse == null) return false;
			if (!base.Equals(obj)) return false;

			UpdateUserModeResponse c = (UpdateUserModeResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Names the mode to activate only by its id string; no UserMode object is sent.
	/// </summary>
	public class ActivateUserModeRequest : BaseRequest
	{
		// API Params
		public string modeId;

		public static bool operator ==(ActivateUserModeRequest lhs, ActivateUserModeRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(ActivateUserModeRequest lhs, ActivateUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as ActivateUserModeRequest == null) return false;
			if (!base.Equals(obj)) return false;

			ActivateUserModeRequest c = (ActivateUserModeRequest)obj;

			if (this.modeId != c.modeId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// The element is "modeId" with a capital I, unlike the "modeid" used by UserDevice,
			// and because XML names are case-sensitive the reader below must use this exact
			// spelling.
			xmlWriter.WriteElementString("modeId", this.modeId);
		}

		public override void DeserializeProperties(string sXML)
		{
			this.modeId = this.GetElement(sXML, "modeId");
		}
	}

	/// <summary>
	/// This reply has no fields of its own, so equality is the type check plus BaseResponse's
	/// comparison.
	/// </summary>
	public class ActivateUserModeResponse : BaseResponse
	{
		public static bool operator ==(ActivateUserModeResponse lhs, ActivateUserModeResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(ActivateUserModeResponse lhs, ActivateUserModeResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as ActivateUserModeResponse == null) return false;
			if (!base.Equals(obj)) return false;

			ActivateUserModeResponse c = (ActivateUserModeResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// This request carries no parameters, so its equality and XML come wholly from BaseRequest.
	/// </summary>
	public class GetAllUserAddressesRequest : BaseRequest
	{
		public static bool operator ==(GetAllUserAddressesRequest lhs, GetAllUserAddressesRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(GetAllUserAddressesRequest lhs, GetAllUserAddressesRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as GetAllUserAddressesRequest == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserAddressesRequest c = (GetAllUserAddressesRequest)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// This reply adds no fields to BaseResponse.
	/// </summary>
	public class GetAllUserAddressesResponse : BaseResponse
	{
		public static bool operator ==(GetAllUserAddressesResponse lhs, GetAllUserAddressesResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(GetAllUserAddressesResponse lhs, GetAllUserAddressesResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as GetAllUserAddressesResponse == null) return false;
			if (!base.Equals(obj)) return false;

			GetAllUserAddressesResponse c = (GetAllUserAddressesResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Uses the same wrapper pattern as UpdateUserModeRequest, applied to a single UserAddress
	/// under a "userAddress" element.
	/// </summary>
	public class AddUserAddressRequest : BaseRequest
	{
		// API Params
		public UserAddress userAddress = null;

		public static bool operator ==(AddUserAddressRequest lhs, AddUserAddressRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddUserAddressRequest lhs, AddUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressRequest == null) return false;
			if (!base.Equals(obj)) return false;

			AddUserAddressRequest c = (AddUserAddressRequest)obj;

			// This line uses UserAddress's != operator, so that type decides what counts as equal
			// addresses.
			if (this.userAddress != c.userAddress) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(null, "userAddress", null);
			// A null userAddress throws here, so it must be set before serializing.
			userAddress.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}

		public override void DeserializeProperties(string sXML)
		{
			// Only a non-empty "userAddress" element creates a new UserAddress; otherwise the
			// field keeps its current value.
			string sParsedXML = GetElement(sXML, "userAddress");

			if (sParsedXML != "")
			{
				this.userAddress = new UserAddress();
				this.userAddress.DeserializeProperties(sParsedXML);
			}
		}
	}

	/// <summary>
	/// This reply adds no fields, so equality is the type check plus BaseResponse's comparison.
	/// </summary>
	public class AddUserAddressResponse : BaseResponse
	{
		public static bool operator ==(AddUserAddressResponse lhs, AddUserAddressResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddUserAddressResponse lhs, AddUserAddressResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressResponse == null) return false;
			if (!base.Equals(obj)) return false;

			AddUserAddressResponse c = (AddUserAddressResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// The fields and XML shape match AddUserAddressRequest exactly, but the two classes never
	/// compare equal because each Equals first requires its own type.
	/// </summary>
	public class UpdateUserAddressRequest : BaseRequest
	{
		// API Params
		public UserAddress userAddress = null;

		public static bool operator ==(UpdateUserAddressRequest lhs, UpdateUserAddressRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UpdateUserAddressRequest lhs, UpdateUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as UpdateUserAddressRequest == null) return false;
			if (!base.Equals(obj)) return false;

			UpdateUserAddressRequest c = (UpdateUserAddressRequest)obj;

			if (this.userAddress != c.userAddress) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(null, "userAddress", null);
			// The next line dereferences userAddress, so the field must be non-null before this
			// method is called.
			userAddress.SerializeProperties(xmlWriter);
			xmlWriter.WriteEndElement();
		}

		public override void DeserializeProperties(string sXML)
		{
			// An absent or empty "userAddress" element leaves the field untouched rather than
			// clearing it.
			string sParsedXML = GetElement(sXML, "userAddress");

			if (sParsedXML != "")
			{
				this.userAddress = new UserAddress();
				this.userAddress.DeserializeProperties(sParsedXML);
			}
		}
	}

	/// <summary>
	/// This reply adds nothing to BaseResponse.
	/// </summary>
	public class UpdateUserAddressResponse : BaseResponse
	{
		public static bool operator ==(UpdateUserAddressResponse lhs, UpdateUserAddressResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(UpdateUserAddressResponse lhs, UpdateUserAddressResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as UpdateUserAddressResponse == null) return false;
			if (!base.Equals(obj)) return false;

			UpdateUserAddressResponse c = (UpdateUserAddressResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Removes an address by id only, sent as a single "userAddressId" element.
	/// </summary>
	public class RemoveUserAddressRequest : BaseRequest
	{
		// API Params
		public string userAddressId;

		public static bool operator ==(RemoveUserAddressRequest lhs, RemoveUserAddressRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(RemoveUserAddressRequest lhs, RemoveUserAddressRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as RemoveUserAddressRequest == null) return false;
			if (!base.Equals(obj)) return false;

			RemoveUserAddressRequest c = (RemoveUserAddressRequest)obj;

			if (this.userAddressId != c.userAddressId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null id is written as an empty element, just as an empty string is, so the
			// receiver cannot tell the two apart.
			xmlWriter.WriteElementString("userAddressId", this.userAddressId);
		}

		public override void DeserializeProperties(string sXML)
		{
			this.userAddressId = this.GetElement(sXML, "userAddressId");
		}
	}

	/// <summary>
	/// This reply adds no fields, so equality is the type check plus BaseResponse's comparison.
	/// </summary>
	public class RemoveUserAddressResponse : BaseResponse
	{
		public static bool operator ==(RemoveUserAddressResponse lhs, RemoveUserAddressResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(RemoveUserAddressResponse lhs, RemoveUserAddressResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as RemoveUserAddressResponse == null) return false;
			if (!base.Equals(obj)) return false;

			RemoveUserAddressResponse c = (RemoveUserAddressResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Refers to an address and a device by their id strings only; neither object is sent.
	/// </summary>
	public class AddUserAddressToDeviceRequest : BaseRequest
	{
		// API Params
		public string addressId;
		public string deviceId;

		public static bool operator ==(AddUserAddressToDeviceRequest lhs, AddUserAddressToDeviceRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddUserAddressToDeviceRequest lhs, AddUserAddressToDeviceRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressToDeviceRequest == null) return false;
			if (!base.Equals(obj)) return false;

			AddUserAddressToDeviceRequest c = (AddUserAddressToDeviceRequest)obj;

			if (this.addressId != c.addressId) return false;
			// Both ids must match, compared with string ==, which is ordinal and case-sensitive;
			// null equals only null.
			if (this.deviceId != c.deviceId) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// A null id in either field produces an empty element rather than an omitted one, so
			// both elements are always present in the output.
			xmlWriter.WriteElementString("addressId", this.addressId);
			xmlWriter.WriteElementString("deviceId", this.deviceId);
		}

		public override void DeserializeProperties(string sXML)
		{
			this.addressId = this.GetElement(sXML, "addressId");
			this.deviceId = this.GetElement(sXML, "deviceId");
		}
	}

	/// <summary>
	/// This reply has no fields of its own, so equality rests on the type check and BaseResponse.
	/// </summary>
	public class AddUserAddressToDeviceResponse : BaseResponse
	{
		public static bool operator ==(AddUserAddressToDeviceResponse lhs, AddUserAddressToDeviceResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddUserAddressToDeviceResponse lhs, AddUserAddressToDeviceResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddUserAddressToDeviceResponse == null) return false;
			if (!base.Equals(obj)) return false;

			AddUserAddressToDeviceResponse c = (AddUserAddressToDeviceResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Sends the new device's fields flat, beside the mode id and modeRowVersion, instead of as a
	/// nested UserDevice, and carries no device id or addresses.
	/// </summary>
	public class AddDeviceForUserModeRequest : BaseRequest
	{
		// API Params
		public string modeId;
		public string modeRowVersion;
		public string description;
		public string label;
		public string type;
		public string state;

		public static bool operator ==(AddDeviceForUserModeRequest lhs, AddDeviceForUserModeRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddDeviceForUserModeRequest lhs, AddDeviceForUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddDeviceForUserModeRequest == null) return false;
			if (!base.Equals(obj)) return false;

			AddDeviceForUserModeRequest c = (AddDeviceForUserModeRequest)obj;

			// All six strings must match, compared with ordinal, case-sensitive string ==, and a
			// field left null on one side and empty on the other makes the requests unequal.
			if (this.modeId != c.modeId) return false;
			if (this.modeRowVersion != c.modeRowVersion) return false;
			if (this.description != c.description) return false;
			if (this.label != c.label) return false;
			if (this.type != c.type) return false;
			if (this.state != c.state) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			// The mode id element is "modeId", while "description", "label", "type" and "state"
			// use the same names as UserDevice's elements.
			xmlWriter.WriteElementString("modeId", this.modeId);
			xmlWriter.WriteElementString("modeRowVersion", this.modeRowVersion);
			xmlWriter.WriteElementString("description", this.description);
			xmlWriter.WriteElementString("label", this.label);
			xmlWriter.WriteElementString("type", this.type);
			xmlWriter.WriteElementString("state", this.state);
		}

		public override void DeserializeProperties(string sXML)
		{
			// Each field is read by element name, so a missing element yields whatever GetElement
			// returns for it, and no field keeps an earlier value.
			this.modeId = this.GetElement(sXML, "modeId");
			this.modeRowVersion = this.GetElement(sXML, "modeRowVersion");
			this.description = this.GetElement(sXML, "description");
			this.label = this.GetElement(sXML, "label");
			this.type = this.GetElement(sXML, "type");
			this.state = this.GetElement(sXML, "state");
		}
	}

	/// <summary>
	/// This reply adds no fields to BaseResponse.
	/// </summary>
	public class AddDeviceForUserModeResponse : BaseResponse
	{
		public static bool operator ==(AddDeviceForUserModeResponse lhs, AddDeviceForUserModeResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(AddDeviceForUserModeResponse lhs, AddDeviceForUserModeResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as AddDeviceForUserModeResponse == null) return false;
			if (!base.Equals(obj)) return false;

			AddDeviceForUserModeResponse c = (AddDeviceForUserModeResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Targets a mode and an address by their ids and carries the state as a plain string; no
	/// device id is sent.
	/// </summary>
	public class ConfigureDeviceForUserModeRequest : BaseRequest
	{
		// API Params
		public string modeId;
		public string addressId;
		public string deviceState;

		public static bool operator ==(ConfigureDeviceForUserModeRequest lhs, ConfigureDeviceForUserModeRequest rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(ConfigureDeviceForUserModeRequest lhs, ConfigureDeviceForUserModeRequest rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as ConfigureDeviceForUserModeRequest == null) return false;
			if (!base.Equals(obj)) return false;

			ConfigureDeviceForUserModeRequest c = (ConfigureDeviceForUserModeRequest)obj;

			if (this.modeId != c.modeId) return false;
			if (this.addressId != c.addressId) return false;
			// deviceState is compared as a string, so two states that differ only in case or
			// spacing are unequal.
			if (this.deviceState != c.deviceState) return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override void SerializeProperties(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("modeId", this.modeId);
			xmlWriter.WriteElementString("addressId", this.addressId);
			// The three elements are written in the same order as the fields are declared, and the
			// reader below looks each one up by the same name.
			xmlWriter.WriteElementString("deviceState", this.deviceState);
		}

		public override void DeserializeProperties(string sXML)
		{
			this.modeId = this.GetElement(sXML, "modeId");
			this.addressId = this.GetElement(sXML, "addressId");
			this.deviceState = this.GetElement(sXML, "deviceState");
		}
	}

	/// <summary>
	/// This reply adds no fields, so equality is the type check plus BaseResponse's comparison.
	/// </summary>
	public class ConfigureDeviceForUserModeResponse : BaseResponse
	{
		public static bool operator ==(ConfigureDeviceForUserModeResponse lhs, ConfigureDeviceForUserModeResponse rhs)
		{
			if (Object.ReferenceEquals(lhs, null) && Object.ReferenceEquals(rhs, null)) return true;
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null)) return false;

			return lhs.Equals((Object)rhs);
			 
		}

		public static bool operator !=(ConfigureDeviceForUserModeResponse lhs, ConfigureDeviceForUserModeResponse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			if (obj as ConfigureDeviceForUserModeResponse == null) return false;
			if (!base.Equals(obj)) return false;

			ConfigureDeviceForUserModeResponse c = (ConfigureDeviceForUserModeResponse)obj;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
