/*
 * Builds a tree of pass/fail test results where each node has a title, an optional text and a
 * result. A node without children reports its own flag, while a node with children takes its
 * result from its subtree. AddSubitem is the only way to grow the tree: it creates the child,
 * links it to its parent and creates the child list on first use. GetAllNodesString prints the
 * tree recursively, one indented line per node.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TelbeRen.DormeDor.eHdmiPhyTester
{
	public class VFTestResultNode
	{
        // This string is only to make the contents of the class readable in debug
        private string ResultString
        {
            get
            {
                // Leaves print OK/Error and nodes with children print PASS/FAIL, so the text shows
                // which kind of node it is.
                if (Subitems == null)
                    return Result ? "OK" : "Error";
                return Result ? "PASS" : "FAIL";
            }
        }

        private string m_Title = "";
        private string m_Text = "";
        /// <summary>
        /// Starts as true, so a leaf passes until it is set to false.
        /// </summary>
        private bool m_Result = true;

        private VFTestResultNode m_Parent;
        private List<VFTestResultNode> m_Subitems = null;
        
        /// <summary>
        /// Each call builds a new array, so changing the array does not change the tree; it is null
        /// until the first AddSubitem.
        /// </summary>
        public VFTestResultNode[] Subitems { get { return m_Subitems == null ? null : m_Subitems.ToArray(); } }

        public bool Result
        {
            get
            {
                // Once a node has a child, the getter ignores m_Result, so setting Result on it
                // has no visible effect.
                if (Subitems == null)
                    return m_Result;

                return GetSubItemResult();
            }
            set { m_Result = value; }
        }

        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        public string Text {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public VFTestResultNode Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// Only AddSubitem calls this; root nodes made with the public constructor have a null
        /// Parent.
        /// </summary>
        private VFTestResultNode(VFTestResultNode parent)
        {
            m_Parent = parent;
        }

		public VFTestResultNode(string title)
		{
            m_Title = title;
        }

        public VFTestResultNode AddSubitem(string text)
        {
            VFTestResultNode node = new VFTestResultNode(this);
            node.Title = text;
            if (m_Subitems == null)
                m_Subitems = new List<VFTestResultNode>();

            m_Subitems.Add(node);
            return node;
        }

        private bool GetSubItemResult()
        {
            bool result = true;
            // Stops at the first failing child. Because this reads each child's Result, a failure
            // anywhere below fails every ancestor; for example, children true and false give
            // false.
            foreach (var node in m_Subitems)
            {
                if (!node.Result)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        public override string ToString()
        {
            string retStr = Title + ": " + ResultString;
            if (Text != "")
                retStr += " (" + Text + ")";

            return retStr;
        }

        /// <summary>
        /// Return a string with all results indented as a tree structure
        /// </summary>
        public string GetAllNodesString()
        {
            return GetNodeString(0, this);
        }

        public string GetNodeString(int indentLevel, VFTestResultNode node)
        {
            string retStr = "";
            StringBuilder strBuilder = new StringBuilder();
            // Three spaces per level, so level 2 is indented six spaces.
            strBuilder.Append(' ', indentLevel * 3);
            retStr = strBuilder + node.ToString() + "\r\n";
            if (node.Subitems != null)
            {
                foreach (var subnode in node.Subitems)
                {
                    // Goes depth-first: a node's line comes before the lines of all its
                    // descendants.
                    retStr += GetNodeString(indentLevel + 1, subnode);
                }
            }
            return retStr;
        }
    }
}
