namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// A named reference to another object (a plot's columns, a graph's table).
    /// </summary>
    public class VFReference : VFObject
    {
        public VFReference(string name) : base(name)
        {
        }

        public VFReference(string name, object value) : base(name)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            ((VFReference)obj).Value = Value;
        }
    }
}
