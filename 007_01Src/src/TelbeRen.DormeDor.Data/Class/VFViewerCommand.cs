/*
 * Holds one viewer or view command code together with its argument array, both exposed through
 * read-only properties.
 */
namespace TelbeRen.DormeDor.Data {
    public class VFViewerCommand {
        ViewerCommandType m_commandType;
        object[] m_parameterList;                

        public VFViewerCommand(ViewerCommandType commandType, object[] parameterList) {
            m_commandType = commandType;
            // The array is stored by reference, so any change the caller makes to it after
            // construction shows through ParameterList.
            m_parameterList = parameterList;
        }

        public ViewerCommandType CommandType {
            get {
                return m_commandType;
            }
        }

        public object[] ParameterList {
            get {
                return m_parameterList;
            }
        }
    }
}
