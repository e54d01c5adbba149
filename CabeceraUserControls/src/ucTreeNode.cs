/*
 * Tree node that records what kind of entry it is in the installation tree (installation, frame or
 * module) together with the frame and slot numbers that locate it. The view code uses it to find
 * module nodes by frame and position. Two constructors make module nodes: one stores a
 * CabeceraClases.EquipoVirtual, and the other stores the result of cloning a ModuleBase along with
 * its position and frame numbers. The frame constructor builds the visible text from a label plus
 * the frame number. The same image index is passed as both the normal and the selected image, so
 * the icon does not change when the node is selected.
 */
using QuanoLix;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    public class ucTreeNode : TreeNode
    {
        private TreeNodeTypes nodeType;
        private CabeceraClases.EquipoVirtual module;
        private int positionNumber;
        private int frameNumber;

        public TreeNodeTypes NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }

        public CabeceraClases.EquipoVirtual Module
        {
            get { return module; }
            set { module = value; }
        }

        public int PositionNumber
        {
            get { return positionNumber; }
            set { positionNumber = value; }
        }

        public int FrameNumber
        {
            get { return frameNumber; }
            set { frameNumber = value; }
        }

        public ModuleBase RealModuleBase { get; set; }

        public ucTreeNode(TreeNodeTypes nodeType, string text, int imageIndex)
            : base(text, imageIndex, imageIndex)
        {
            // Name is set to the visible text so the node can be looked up by key in its parent's
            // Nodes collection.
            this.Name = text;
            this.nodeType = nodeType;
        }

        public ucTreeNode(CabeceraClases.EquipoVirtual module, string text, int imageIndex)
            : base(text, imageIndex, imageIndex)
        {
            this.Name = text;
            this.module = module;
            this.nodeType = TreeNodeTypes.Module;
        }

        /// <summary>
        /// The frame number is appended to the text with no separator, so the caller supplies any
        /// space; "Frame " and 3 give "Frame 3". Name is not assigned in this constructor.
        /// </summary>
        public ucTreeNode(TreeNodeTypes nodeType, string text, int frameNumber, int imageIndex)
            : base(text + frameNumber.ToString(), imageIndex, imageIndex)
        {
            FrameNumber = frameNumber;
            this.nodeType = nodeType;
        }

        public ucTreeNode(ModuleBase moduleBase, int positionNumber, int frameNumber, string text, int imageIndex)
            : base(text, imageIndex, imageIndex)
        {
            PositionNumber = positionNumber;
            FrameNumber = frameNumber;
            this.Name = text;
            // The node keeps what Clone returns rather than the caller's instance, and later reads
            // its Cfg for conflict colouring.
            RealModuleBase = moduleBase.Clone();
            this.nodeType = TreeNodeTypes.Module;
        }
    }
}
