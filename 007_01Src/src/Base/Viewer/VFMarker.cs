/*
 * Wraps a MarkerType enum value as a VFObject named "Marker". The value can be copied, converted
 * to and from its enum member name, and written and read as a 16-bit integer.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.IO;

namespace TelbeRen.DormeDor.Data
{
    public class VFMarker : VFObject
    {
        public VFMarker(MarkerType marker)
        {
            Name = "Marker";
            Value = marker;
        }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFMarker)obj).Value = Value;
        }

        public MarkerType Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool FromString(string str)
        {
            // Looks for an exact, case-sensitive match among the enum's member names. On no match
            // it returns false and the value stays as it was.
            foreach (MarkerType markerType in Enum.GetValues(MarkerType.NoMarker.GetType()))
            {
                if (str == markerType.ToString())
                {
                    m_value = markerType;
                    return true;
                }
            }
            return false;
        }

        public override void ToBinary(BinaryWriter binaryWriter)
        {
            // Writes the value as two bytes, matching the ReadInt16 call in FromBinary.
            binaryWriter.Write((short)Value);
        }

        public override bool FromBinary(BinaryReader binaryReader)
        {
            // Any 16-bit number read becomes the value. The catch covers a read that fails, for
            // example at the end of the stream.
            try { Value = (MarkerType)binaryReader.ReadInt16(); }
            catch (Exception e)
            {
                Log.Critical(e);
                Log.Critical("Could not initialize enum from read short value");
                return false;
            }
            return true;
        }

        private MarkerType m_value;

    }
}
