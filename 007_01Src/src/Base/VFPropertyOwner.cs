/*
 * Holds an object's child objects and its properties, and handles them the same way in each
 * operation: children first, then properties, after the base object's own data. CopyTo copies them
 * pairwise onto another owner. The two readers load them from a DataTable or a binary stream and
 * stop at the first part that fails. A static table, shared by all instances, records which type
 * name each data type is read as.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// An object made of child objects (lists, columns, references) and properties (settings), read and copied in
    /// that order.
    /// </summary>
    public class VFPropertyOwner : VFObject
    {
        /// <summary>
        /// Shared by every instance, so a later subscription for the same data type replaces the
        /// earlier name; SubscribeType writes it under a lock.
        /// </summary>
        private static readonly Dictionary<VFDataTypeTable, string> s_subscribedTypes = new Dictionary<VFDataTypeTable, string>();

        private readonly List<VFObject> m_children = new List<VFObject>();

        public VFPropertyOwner(string name) : base(name)
        {
        }

        public List<VFObject> Properties { get; } = new List<VFObject>();

        public void Add(VFObject child)
        {
            m_children.Add(child);
        }

        /// <summary>
        /// Records the type that data of a data type is read as.
        /// </summary>
        public void SubscribeType(VFDataTypeTable dataType, string typeName)
        {
            lock (s_subscribedTypes)
            {
                s_subscribedTypes[dataType] = typeName;
            }
        }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            // Throws InvalidCastException when the target is not a VFPropertyOwner.
            VFPropertyOwner owner = (VFPropertyOwner)obj;
            // Copies by position up to the shorter list, so both owners need their parts in the
            // same order; with 3 children here and 2 on the target, only children 0 and 1 are
            // copied and the rest stay as they are.
            for (int i = 0; i < m_children.Count && i < owner.m_children.Count; i++)
            {
                m_children[i].CopyTo(owner.m_children[i]);
            }
            for (int i = 0; i < Properties.Count && i < owner.Properties.Count; i++)
            {
                Properties[i].CopyTo(owner.Properties[i]);
            }
        }

        public override bool FromDataTable(DataTable dataTable, ref int index)
        {
            if (!base.FromDataTable(dataTable, ref index))
            {
                return false;
            }
            // Each part advances the shared index, so parts are read in the fixed order that Parts
            // yields.
            foreach (VFObject part in Parts())
            {
                if (!part.FromDataTable(dataTable, ref index))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool FromBinaryReader(BinaryReader binaryReader, out long loadedID)
        {
            if (!base.FromBinaryReader(binaryReader, out loadedID))
            {
                return false;
            }
            foreach (VFObject part in Parts())
            {
                long partID;
                // The part's own ID is discarded; loadedID keeps the value the base reader set.
                if (!part.FromBinaryReader(binaryReader, out partID))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lazy iterator: adding to either list while a reader is enumerating it throws.
        /// </summary>
        private IEnumerable<VFObject> Parts()
        {
            foreach (VFObject child in m_children)
            {
                yield return child;
            }
            foreach (VFObject property in Properties)
            {
                yield return property;
            }
        }
    }
}
