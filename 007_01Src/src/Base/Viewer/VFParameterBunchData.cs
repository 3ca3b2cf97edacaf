/*
 * Keeps an ordered list of parameter names, each stored as a VFString entry labelled "Parameter
 * n", where n is the list's count when that entry was added.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Data;
using System.Runtime.Serialization;

namespace TelbeRen.DormeDor.Data
{
    [Serializable()]
    public class VFParameterBunchData : VFObjectList
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VFParameterBunchData(string name) : base(name)
        {
            // Restricts the list to VFString items, which is the only type AddParameter creates.
            AllowedObjectTypes.Add(typeof(VFString));
        }

        /// <summary>
        /// Used during deserialization. It gives the object a fixed name and reads nothing from
        /// info.
        /// </summary>
        public VFParameterBunchData(SerializationInfo info, StreamingContext context) : base("Deserialized Object") { }

        public void AddParameter(string parameterName)
        {
            // Example: the third call finds Count 2 and adds a VFString built from "Parameter 2"
            // and parameterName.
            Add(new VFString(string.Format("Parameter {0}", Count), parameterName));
        }

        public override bool FromDataTable(DataTable dataTable, ref int index)
        {
            // Clearing first makes loading replace the existing parameters instead of appending to
            // them.
            Clear();
            if (base.FromDataTable(dataTable, ref index) == false) return false;
            return true;
        }

    }
}
