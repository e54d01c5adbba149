/*
 * Shows an installation as a three-level tree: one root node, one frame node for each distinct
 * frame number in ascending order, and module nodes beneath each frame. LoadInstallationTree
 * builds the tree, and each module's icon comes from a LED code mapped to a position in the image
 * list. GetNode looks up a module node by frame and position under the first root node. UpdateLed
 * and ModuleIsNotPresent use that lookup to restyle a single node. InitializeLanguage rewrites the
 * frame labels in the current UI culture.
 */
using QuanoLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    public class ucTreeView : TreeView
    {
        #region Indexs for TreeView.ImageList

        /// <summary>
        /// These values are positions in ImageList, so they must match the order of the Add calls
        /// in LoadImages.
        /// </summary>
        public const int FrameImageIndex = 0;
        public const int ServerImageIndex = 1;
        public const int BlackLedImageIndex = 2;
        public const int GreenLedImageIndex = 3;
        public const int AmberLedImageIndex = 4;
        public const int RedLedImageIndex = 5;
        public const int CrossLedImageIndex = 6;
        #endregion

        #region Form Designer

        private System.ComponentModel.IContainer components = null;

        public ucTreeView()
        {
            InitializeComponent();
            LoadImages();
        }

        public void InitializeLanguage()
        {
            // Each child of the root is treated as a frame node whose text is "label number" with
            // one space, so "Bastidor 3" keeps "3" and becomes the translated label plus " 3".
            // Text with no space would make the [1] index throw.
            if (Nodes.Count > 0)
            {
                System.Globalization.CultureInfo ci =
                                  System.Windows.Forms.Application.CurrentCulture;
                System.Resources.ResourceManager resourceMan =
                                  new System.Resources.ResourceManager("CabeceraUserControls.CabeceraUserControls",
                                  System.Reflection.Assembly.GetExecutingAssembly());
                string frameLabel = resourceMan.GetString("Nodo_Bastidor", ci);
                string secondField;

                ucTreeNode installationNode = (ucTreeNode)Nodes[0];
                foreach (ucTreeNode moduleRackNode in installationNode.Nodes)
                {
                    secondField = moduleRackNode.Text.Split(' ')[1];
                    moduleRackNode.Text = frameLabel + " " + secondField;
                }
            }
        }

        private void LoadImages()
        {
            // A new ImageList replaces any existing one. Images are added in the order the index
            // constants expect.
            ImageList = new System.Windows.Forms.ImageList();
            ImageList.Images.Add("FrameImage", Utils.ImageManager.Frame); // 0
            ImageList.Images.Add("ServerImage", Utils.ImageManager.Server); // 1
            
            ImageList.Images.Add("BlackLed", Utils.ImageManager.BlackSmallBall); // 2
            ImageList.Images.Add("GreenLed", Utils.ImageManager.GreenSmallBall); // 3
            ImageList.Images.Add("AmberLed", Utils.ImageManager.AmberSmallBall); // 4
            ImageList.Images.Add("RedLed", Utils.ImageManager.RedSmallBall); // 5

            ImageList.Images.Add("CrossLed", Utils.ImageManager.RedCross); // 6
        }

        /// <summary>
        /// Nodes is not cleared first, and GetNode and InitializeLanguage only read Nodes[0], so
        /// the tree is expected to be empty before this call.
        /// </summary>
        public void LoadInstallationTree(string installationName, List<ModuleBase> moduleList, ContextMenuStrip contextMenu)
        {
            List<int> frameNumbers = new List<int>();

            ucTreeNode installationNode = new ucTreeNode(TreeNodeTypes.Installation, installationName, ServerImageIndex);
            Nodes.Add(installationNode);
            // Search how many frames has the installation
            foreach (ModuleBase module in moduleList)
                if (!frameNumbers.Contains(module.Cfg.FrameNumber))
                    frameNumbers.Add(module.Cfg.FrameNumber);

            // Frames show in ascending order whatever order the modules arrive in; modules in
            // frames 2, 1, 2 give frame nodes 1 then 2.
            frameNumbers.Sort();
            // add frames on installation node
            foreach (int intFrame in frameNumbers)
                LoadFramesOnInstallationNode(intFrame, moduleList, installationNode, contextMenu);

            ExpandAll();
        }

        /// <summary>
        /// Adds the frame numbered frameNumber with its modules and colours nodes whose slot is shared.
        /// </summary>
        private void LoadFramesOnInstallationNode(int frameNumber, List<ModuleBase> moduleList, ucTreeNode installationNode, ContextMenuStrip contextMenu)
        {
            List<ModuleBase> modules = new List<ModuleBase>();
            List<int> AllModulesPositions = new List<int>();
            List<int> ModulesPositionsConflict = new List<int>();

            // Search modules of frame "frameNumber" into modulelist
            foreach (ModuleBase module in moduleList)
            {
                if (module.Cfg.FrameNumber == frameNumber)
                {
                    // The first module at a position records the position, and every later one at
                    // the same position marks it as a conflict. Positions 4, 4, 5 give the
                    // conflict list [4], so both nodes at position 4 turn red. CAN modules are
                    // counted here even though they get no node.
                    if (AllModulesPositions.Contains(module.Cfg.PositionNumber))
                        ModulesPositionsConflict.Add(module.Cfg.PositionNumber);
                    else
                        AllModulesPositions.Add(module.Cfg.PositionNumber);

                    modules.Add(module);
                }
            }

            System.Globalization.CultureInfo ci =
                              System.Windows.Forms.Application.CurrentCulture;
            System.Resources.ResourceManager resourceMan =
                              new System.Resources.ResourceManager("CabeceraUserControls.CabeceraUserControls",
                              System.Reflection.Assembly.GetExecutingAssembly());
            string frameLabel = resourceMan.GetString("Nodo_Bastidor", ci);

            // The frame constructor appends the number, so the text becomes, for example,
            // "Bastidor 3", which is the form InitializeLanguage splits on.
            ucTreeNode frameNode = new ucTreeNode(TreeNodeTypes.Frame, frameLabel + " ", frameNumber, FrameImageIndex);
            installationNode.Nodes.Add(frameNode);
            // Loads Modules on Frame node
            foreach (ModuleBase module in modules)
                LoadModulesOnFrameNode(module, frameNode, contextMenu);

            // Change the character color to red
            foreach (ucTreeNode moduleNode in frameNode.Nodes)
            {
                // A conflict takes priority: an MTP11 module at a shared position is red, not dark
                // red.
                if (ModulesPositionsConflict.Contains(moduleNode.RealModuleBase.Cfg.PositionNumber))
                    moduleNode.ForeColor = System.Drawing.Color.Red;
                else if (moduleNode.RealModuleBase.Cfg.ModuleType == ModuleTypes.MTP11)
                    moduleNode.ForeColor = System.Drawing.Color.DarkRed;
            }
            
        }

        private void LoadModulesOnFrameNode(ModuleBase module, ucTreeNode frameNode, ContextMenuStrip contextMenu)
        {
            // Do not list CAN module
            if (module.Cfg.ModuleType != ModuleTypes.CanModule)
            {
                // The LED code is read from section 2, parameter 1 of the module, and
                // GetLedImageIndex turns it into an icon.
                string leds = module.GetSection(2).GetParameter(1).TextValue; // Get Module leds string value, (section 2, param 1)
                int ledImageIndex = GetLedImageIndex(leds); // Returns the image index for tree icon
                // Node text is "frame.position name", so frame 1, position 4 gives "1.4 " followed
                // by the module name. Position and frame are also stored on the node for GetNode.
                ucTreeNode moduleNode = new ucTreeNode(module, module.Cfg.PositionNumber, module.Cfg.FrameNumber, module.Cfg.FrameNumber.ToString() + "." + module.Cfg.PositionNumber.ToString() + " " + module.Cfg.ModuleName, ledImageIndex);
                frameNode.Nodes.Add(moduleNode);
            }
        }

        public ucTreeNode GetNode(Address address)
        {
            if (Nodes.Count == 0) return null;

            // Only children of the first root node are searched. Every child is cast to
            // ucTreeNode, so a plain TreeNode in the tree would throw here.
            foreach (TreeNode frameNode in Nodes[0].Nodes)
            {
                if (((ucTreeNode)frameNode).NodeType == TreeNodeTypes.Frame && ((ucTreeNode)frameNode).FrameNumber == address.Frame)
                {
                    foreach (TreeNode moduleNode in frameNode.Nodes)
                    {
                        if (((ucTreeNode)moduleNode).NodeType == TreeNodeTypes.Module && ((ucTreeNode)moduleNode).PositionNumber == address.Position)
                        {
                            // The first module node at the matching frame and position is
                            // returned; with a slot conflict, later nodes at that position are
                            // never found.
                            return (ucTreeNode)moduleNode;
                        }
                    }
                }
            }

            return null;
        }

        public void ModuleIsNotPresent(Address address)
        {
            // GetNode returns null for an unknown address, and then there is nothing to mark.
            ucTreeNode node = GetNode(address);
            if (node == null) return;
            node.ForeColor = System.Drawing.Color.Red;
            // Both image indexes are set so the cross shows whether or not the node is selected.
            node.ImageIndex = CrossLedImageIndex;
            node.SelectedImageIndex = CrossLedImageIndex;
            Refresh();
        }

        public void UpdateLed(Address address, string leds)
        {
            int ledImageIndex = GetLedImageIndex(leds); // Returns the image index for tree icon
            // Same as above: an address with no node has nothing to update.
            ucTreeNode node = GetNode(address);
            if (node == null) return;
            node.ImageIndex = ledImageIndex;
            node.SelectedImageIndex = ledImageIndex;
            Refresh();
        }

        private int GetLedImageIndex(string leds)
        {
            // Codes "0" to "15" are grouped by their value modulo 4: 0 is black, 1 green, 2 red
            // and 3 amber. For example, "9" gives 9 mod 4 = 1, which is green.
            switch (leds)
            {
                case "0":
                case "4":
                case "8":
                case "12":
                    return BlackLedImageIndex;
                case "1":
                case "5":
                case "9":
                case "13":
                    return GreenLedImageIndex;
                case "2":
                case "6":
                case "10":
                case "14":
                    return RedLedImageIndex;
                case "3":
                case "7":
                case "11":
                case "15":
                    return AmberLedImageIndex;
                default:
                    // Any other string, including null or "16", falls through to the frame image.
                    return FrameImageIndex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
