namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Who may see and change a parameter, and the reports it is shown in. NotVisible and EditableInExpertMode are presets that SetValues copies.
    /// </summary>
    public class VFAccessRights
    {
        public VFAccessRights() : this(true, true, false)
        {
        }

        private VFAccessRights(bool visible, bool editable, bool expertModeOnly)
        {
            Visible = visible;
            Editable = editable;
            ExpertModeOnly = expertModeOnly;
        }

        public static VFAccessRights NotVisible
        {
            get { return new VFAccessRights(false, false, false); }
        }

        public static VFAccessRights EditableInExpertMode
        {
            get { return new VFAccessRights(true, true, true); }
        }

        public bool Visible { get; private set; }

        public bool Editable { get; private set; }

        public bool ExpertModeOnly { get; private set; }

        public void SetValues(VFAccessRights rights)
        {
            Visible = rights.Visible;
            Editable = rights.Editable;
            ExpertModeOnly = rights.ExpertModeOnly;
        }

        public AccessRightE VisibleInReport { get; set; } = AccessRightE.AllReports;
    }
}
