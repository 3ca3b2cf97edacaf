using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named list of objects; when read back (FromDataTable, FromBinaryReader) its items are made by CreateItem.
    /// </summary>
    public class VFObjectList : VFObject, IEnumerable
    {
        private readonly List<VFObject> m_items = new List<VFObject>();

        public VFObjectList(string name) : base(name)
        {
        }

        /// <summary>
        /// Makes an item of the list from its name.
        /// </summary>
        public Func<string, VFObject> CreateItem { get; set; }

        /// <summary>
        /// The types the list takes; any when empty.
        /// </summary>
        public List<Type> AllowedObjectTypes { get; } = new List<Type>();

        public int Count
        {
            get { return m_items.Count; }
        }

        public VFObject this[int index]
        {
            get { return m_items[index]; }
            set { m_items[index] = value; }
        }

        public int Add(VFObject obj)
        {
            if (obj != null && AllowedObjectTypes.Count > 0 && !AllowedObjectTypes.Contains(obj.GetType()))
            {
                Log.Critical("The list \"" + Name + "\" does not take objects of type " + obj.GetType().Name);
                return -1;
            }
            m_items.Add(obj);
            return m_items.Count - 1;
        }

        public int IndexOf(object obj)
        {
            return m_items.IndexOf(obj as VFObject);
        }

        public void Clear()
        {
            m_items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        /// <summary>
        /// The number of items.
        /// </summary>
        public override string ToString()
        {
            return Count.ToString();
        }

        /// <summary>
        /// Reads the list's row (its item count) and then each item, made by CreateItem from the name in its row.
        /// </summary>
        public override bool FromDataTable(DataTable dataTable, ref int index)
        {
            DataRow row = dataTable.Rows[index++];
            Name = (string)row["Name"];
            int count = int.Parse((string)row["Value"]);
            for (int i = 0; i < count; i++)
            {
                VFObject item = CreateItem?.Invoke((string)dataTable.Rows[index]["Name"]);
                if (item == null || !item.FromDataTable(dataTable, ref index))
                {
                    return false;
                }
                m_items.Add(item);
            }
            return true;
        }

        /// <summary>
        /// Reads the list's record (ID, name, item count) and then each item's record (its name first, for CreateItem).
        /// </summary>
        public override bool FromBinaryReader(BinaryReader binaryReader, out long loadedID)
        {
            loadedID = binaryReader.ReadInt64();
            Name = binaryReader.ReadString();
            int count = binaryReader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                VFObject item = CreateItem?.Invoke(binaryReader.ReadString());
                long itemID;
                if (item == null || !item.FromBinaryReader(binaryReader, out itemID))
                {
                    return false;
                }
                m_items.Add(item);
            }
            return true;
        }
    }
}
