/*
 * Wraps a LineStyleType enum value as a VFObject named "Line Style". The value can be copied,
 * converted to and from its enum member name, and written and read as a 16-bit integer.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.Drawing.Drawing2D;
using System.IO;

namespace TelbeRen.DormeDor.Data
{
    public class VFLineStyle : VFObject
    {
        public VFLineStyle(LineStyleType lineStyle)
        {
            Name = "Line Style";
            Value = lineStyle;
        }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFLineStyle)obj).Value = Value;
        }

        public LineStyleType Value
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
            // Compares str exactly, and case-sensitively, with each member name of the enum. If
            // nothing matches it returns false and leaves the value unchanged, and numeric strings
            // are never accepted.
            foreach (LineStyleType lineStyleType in Enum.GetValues(LineStyleType.Continuous.GetType()))
            {
                if (str == lineStyleType.ToString())
                {
                    m_value = lineStyleType;
                    return true;
                }
            }
            return false;
        }

        public override void ToBinary(BinaryWriter binaryWriter)
        {
            // The value is written as a two-byte short, and FromBinary reads the same two bytes
            // back.
            binaryWriter.Write((short)Value);
        }

        public override bool FromBinary(BinaryReader binaryReader)
        {
            // Any 16-bit number that is read becomes the value. The catch handles a read that
            // fails, for example at the end of the stream.
            try { Value = (LineStyleType)binaryReader.ReadInt16(); }
            catch (Exception e)
            {
                Log.Critical(e);
                Log.Critical("Could not initialize enum from read short value");
                return false;
            }
            return true;
        }

        private LineStyleType m_value;

    }
}
