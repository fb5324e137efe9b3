/*
 * Empty reply to SetLogMonitoringRequest. It adds no fields, so equality, hashing and XML
 * conversion are all left to the base response.
 */
using System;

namespace VELNOLIA.XML
{
    /// <summary>
    /// Response from setLogMonitoring
    /// </summary>
    public class SetLogMonitoringResponse : VELNOLIA.XML.BaseResponse
    {
        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again. Two nulls are
        /// equal, and one null is not.
        /// </summary>
        public static bool operator ==(SetLogMonitoringResponse lhs, SetLogMonitoringResponse rhs)
        {
            if((object)lhs == null && (object)rhs == null)
                return true;
            if((object)lhs == null || (object)rhs == null)
                return false;
            return lhs.Equals(rhs);
        }
        public static bool operator !=(SetLogMonitoringResponse lhs, SetLogMonitoringResponse rhs)
        {
            return !(lhs == rhs);
        }
        public override bool Equals(object obj)
        {
            if((obj as SetLogMonitoringResponse) == null) return false;
            if(!base.Equals(obj)) return false;
            SetLogMonitoringResponse m = (SetLogMonitoringResponse) obj;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
