using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The base of DormeDor's objects: a name and the log.
    /// </summary>
    public class VFObject
    {
        public VFObject()
        {
        }

        public VFObject(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public VFLogger Log
        {
            get { return VFLogger.Instance; }
        }

        public string Category { get; set; }

        private static readonly Dictionary<long, WeakReference> s_objects = new Dictionary<long, WeakReference>();
        private static long s_lastRuntimeID;
        private long m_uniqueRuntimeID;

        /// <summary>
        /// The object's ID in this run, given when first asked for; GetObject(id) finds the object by it.
        /// </summary>
        public long UniqueRuntimeID
        {
            get
            {
                lock (s_objects)
                {
                    if (m_uniqueRuntimeID == 0)
                    {
                        m_uniqueRuntimeID = ++s_lastRuntimeID;
                        s_objects[m_uniqueRuntimeID] = new WeakReference(this);
                    }
                    return m_uniqueRuntimeID;
                }
            }
        }

        /// <summary>
        /// The living object with the ID, or null.
        /// </summary>
        public static VFObject GetObject(long id)
        {
            lock (s_objects)
            {
                WeakReference reference;
                return s_objects.TryGetValue(id, out reference) ? reference.Target as VFObject : null;
            }
        }

        /// <summary>
        /// Copies the name and category (and, in derived classes, the content) to another object.
        /// </summary>
        public virtual void CopyTo(VFObject obj)
        {
            obj.Name = Name;
            obj.Category = Category;
        }

        /// <summary>
        /// Reads the content from its text form (ToString()); an object without content accepts any text.
        /// </summary>
        public virtual bool FromString(string str)
        {
            return true;
        }

        /// <summary>
        /// Writes the content; by default its text form.
        /// </summary>
        public virtual void ToBinary(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(ToString());
        }

        public virtual bool FromBinary(BinaryReader binaryReader)
        {
            return FromString(binaryReader.ReadString());
        }

        /// <summary>
        /// Reads the object from the row at index (columns Name and Value) and moves index on.
        /// </summary>
        public virtual bool FromDataTable(DataTable dataTable, ref int index)
        {
            DataRow row = dataTable.Rows[index++];
            Name = (string)row["Name"];
            return FromString((string)row["Value"]);
        }

        /// <summary>
        /// Reads the object's record: the ID it had when written, its name, its content.
        /// </summary>
        public virtual bool FromBinaryReader(BinaryReader binaryReader, out long loadedID)
        {
            loadedID = binaryReader.ReadInt64();
            Name = binaryReader.ReadString();
            return FromBinary(binaryReader);
        }

        /// <summary>
        /// Saves the object's text form to a file.
        /// </summary>
        public virtual bool SaveTo(string fileName)
        {
            File.WriteAllText(fileName, ToString());
            return true;
        }
    }
}
