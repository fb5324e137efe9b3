/*
 * Carries five 64-bit unsigned memory counters alongside the shared message fields: free bytes,
 * free blocks, the largest free block size, allocated bytes and allocated blocks. Equality needs
 * the base fields and all five counters to be equal. Each counter is written as its decimal text
 * in a same-named element and read back as UInt64 by GetElementAsULong.
 */
using System;
using System.Xml;

namespace SparkManager
{
	public class MemoryInfoEvent : BaseMessage
	{
		/// <summary>
		/// Field names double as XML element names in both SerializeProperties and
		/// DeserializeProperties, so renaming one means updating both methods.
		/// </summary>
		public UInt64 numBytesFree;
		public UInt64 numBlocksFree;
		public UInt64 maxBlockSizeFree;
		public UInt64 numBytesAlloc;
		public UInt64 numBlocksAlloc;

		public static bool operator==(MemoryInfoEvent lhs, MemoryInfoEvent rhs)
		{
			if ((object)lhs == null && (object)rhs == null)
				return true;
			else if ((object)lhs == null || (object)rhs == null)
				return false;
			else
				return lhs.Equals(rhs);
		}

		public static bool operator!=(MemoryInfoEvent lhs, MemoryInfoEvent rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(Object obj)
		{
			if (obj as MemoryInfoEvent == null)
				return false;
			if (!base.Equals(obj))
				return false;
			MemoryInfoEvent item = (MemoryInfoEvent)obj;
			if (numBytesFree != item.numBytesFree)
				return false;
			if (numBlocksFree != item.numBlocksFree)
				return false;
			if (maxBlockSizeFree != item.maxBlockSizeFree)
				return false;
			if (numBytesAlloc != item.numBytesAlloc)
				return false;
			if (numBlocksAlloc != item.numBlocksAlloc)
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			// Only the base hash is returned, so events that differ only in their counters share a
			// hash.
			return base.GetHashCode();
		}

		public override void SerializeProperties(System.Xml.XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteElementString("numBytesFree", Convert.ToString(numBytesFree));
			xmlWriter.WriteElementString("numBlocksFree", Convert.ToString(numBlocksFree));
			xmlWriter.WriteElementString("maxBlockSizeFree", Convert.ToString(maxBlockSizeFree));
			xmlWriter.WriteElementString("numBytesAlloc", Convert.ToString(numBytesAlloc));
			xmlWriter.WriteElementString("numBlocksAlloc", Convert.ToString(numBlocksAlloc));
		}

		public override void DeserializeProperties(string sXML)
		{
			numBytesFree = GetElementAsULong(sXML, "numBytesFree");
			numBlocksFree = GetElementAsULong(sXML, "numBlocksFree");
			maxBlockSizeFree = GetElementAsULong(sXML, "maxBlockSizeFree");
			numBytesAlloc = GetElementAsULong(sXML, "numBytesAlloc");
			numBlocksAlloc = GetElementAsULong(sXML, "numBlocksAlloc");
		}
	}
}
