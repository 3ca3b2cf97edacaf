/*
 * Wraps a LineThicknessType enum value as a VFObject named "Line Thickness". The value can be
 * copied, converted to and from its enum member name, and written and read as a 16-bit integer.
 */
using TelbeRen.DormeDor.Base;
using System;
using System.IO;

namespace TelbeRen.DormeDor.Data
{
    public class VFLineThickness : VFObject
    {
        public VFLineThickness(LineThicknessType lineThickness)
        {
            Name = "Line Thickness";
            Value = lineThickness;
        }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFLineThickness)obj).Value = Value;
        }

        public LineThicknessType Value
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
            // Accepts only an exact, case-sensitive match to one of the enum's member names. If
            // nothing matches it returns false and keeps the current value, and numbers given as
            // text are rejected.
            foreach (LineThicknessType lineThicknessType in Enum.GetValues(LineThicknessType.Thin.GetType()))
            {
                if (str == lineThicknessType.ToString())
                {
                    m_value = lineThicknessType;
                    return true;
                }
            }
            return false;
        }

        public override void ToBinary(BinaryWriter binaryWriter)
        {
            // Writes the value as a two-byte short, which is the width that FromBinary reads back.
            binaryWriter.Write((short)Value);
        }

        public override bool FromBinary(BinaryReader binaryReader)
        {
            // Any 16-bit number read is stored as the value. The catch handles a read that fails,
            // for example at the end of the stream.
            try { Value = (LineThicknessType)binaryReader.ReadInt16(); }
            catch (Exception e)
            {
                Log.Critical(e);
                Log.Critical("Could not initialize enum from read short value");
                return false;
            }
            return true;
        }

        private LineThicknessType m_value;

    }
}
