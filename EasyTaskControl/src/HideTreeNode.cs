/*
 * Holds a tree node with its parent node, an integer index and an expanded flag as plain
 * read/write properties, with no checks or logic of its own.
 */
using System.Windows.Forms;

namespace EasyTaskControl
{
    public class HideTreeNode
    {
        #region "Properties"

        private TreeNode parentNode;
        public TreeNode ParentNode
        {
            get { return parentNode; }
            set { parentNode = value; }
        }

        private TreeNode hideNode;
        public TreeNode HideNode
        {
            get { return hideNode; }
            set { hideNode = value; }
        }

        /// <summary>
        /// Any int is accepted here; nothing checks it against the parent's node count.
        /// </summary>
        private int previewIndex;
        public int PreviewIndex
        {
            get { return previewIndex; }
            set { previewIndex = value; }
        }

        private bool expanded;
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; }
        }

        #endregion
    }
}
