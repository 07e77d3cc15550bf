/*
 * Holds the advanced-view handlers for IPsec security associations and IPsec selectors in the
 * policy editor form. Tree nodes under "ipsecNode" mirror PolicyManager's lists by position: the
 * node at position i stands for the entry at index i, and each node's Tag holds its NodeType.
 * Panel methods read an entry from myPolicyManager into the controls, and StoreIPsecSAData writes
 * the SA controls back to the entry at myPreviousNodeIndex. Add, move and remove handlers change
 * the manager and the tree together, so their indices stay aligned. They also keep
 * mySelectedNodeIndex and myPreviousNodeIndex pointing at the moved entry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VPNPolicyTool.Engine;

namespace VPNPolicyTool.GUI
{
    /// <summary>
    /// This program creates and edits a VPN Policy file.
    /// </summary>
    public partial class VPNPolicyToolGUI : Form
    {
        #region Controls

        /// <summary>
        /// Container for the form's components, in the usual Windows Forms designer pattern.
        /// </summary>
        private IContainer components;
        private Panel myWizardPanel;
        private Button generatePolicyButton;
        private Label secGWLabel;
        private ComboBox wizIKEAuthMethCB;
        private Label authMecLabel;
        private Label ikeLabel;
        private SplitContainer myAdvancedPanelContainer;
        private TreeView policyTreeView;
        private TextBox wizPolicyNameTB;
        private Label nameLabel;
        private ComboBox wizIKEModeCB;
        private Label label1;
        private TextBox policyContactTB;
        private Label issuerL;
        private TextBox policyIssuerTB;
        private Label description;
        private TextBox policyDescriptionTB;
        private Label policyVersionL;
        private TextBox policyVersionTB;
        private Label policyNameL;
        private TextBox advPolicyNameTB;
        private ComboBox advIKEProHashAlgCB;
        private Label label5;
        private ComboBox advIKEProOAKLEYGroupCB;
        private Label label6;
        private ComboBox advIKEProEncAlgCB;
        private Label label7;
        private Label label8;
        private ComboBox advIKEProPRFCB;
        private Label label10;
        private Label label9;
        private NumericUpDown advIPsecRepWinNUD;
        private CheckBox advIPsecProtocolCB;
        private CheckBox advIPsecSrcAddrCB;
        private CheckBox advIPsecRemPortCB;
        private CheckBox advIPsecLocPortCB;
        private Label label24;
        private Label label25;
        private TextBox advIPsecRemDTB;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label18;
        private Label label19;
        private Label label17;
        private Label label16;
        private Label label15;
        private ComboBox advIPsecSAAuthAlgCB;
        private Label label14;
        private ComboBox advIPsecSAEncAlgCB;
        private Label label13;
        private Label label11;
        private TextBox ipsecSANameTB;
        private ComboBox advIPsecSelSACB;
        private Label label31;
        private TextBox advIPsecSelNetmaskTB;
        private Label label30;
        private TextBox advIPsecSelAddrTB;
        private Label label29;
        private Label label28;
        private ComboBox advIPsecSelTypeCB;
        private Label label35;
        private Label label34;
        private GroupBox wizIKEGB;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox ipsecSelectorGB;
        private GroupBox ipsecSAGB;
        private GroupBox ikeProposalGB;
        private Panel ikeProposalPanel;
        private Panel caCertPanel;
        private ComboBox caCertFormatCB;
        private ComboBox userCertFormatCB;
        private Panel infoPanel;
        private Panel ipsecSelectorPanel;
        private Panel ipsecSAPanel;
        private Button wizUserCertBrowseB;
        private OpenFileDialog openCertFileDialog;
        private TextBox wizUserCertTB;
        private TextBox wizUserCertKeyTB;
        private Button wizUserCertKeyBrowseB;
        private Button wizCABrowseB;
        private GroupBox wizUserCertGB;
        private GroupBox wizPKCS12GB;
        private Button wizPKCSBrowseB;
        private TextBox wizPKCS12File;
        private OpenFileDialog openPKCS12FileDialog;
        private OpenFileDialog openCAFileDialog;
        private OpenFileDialog openKeyFileDialog;
        private Button wizPKCSCmdFileB;
        private TextBox wizPKCSVPCFileTB;
        private GroupBox wizCAGB;
        private ComboBox wizCAFormatCB;
        private Label label46;
        private Label label47;
        private TextBox wizCADataTB;
        private GroupBox wizPSKGB;
        private ComboBox wizPSKFormatCB;
        private Label label43;
        private Label label44;
        private TextBox wizPSKKeyTB;
        private GroupBox wizCRACKGB;
        private Label label38;
        private Label label27;
        private TextBox wizCRACKPwTB;
        private TextBox wizCRACKUserTB;
        private Label label54;
        private Label label53;
        private Label label52;
        private Label label51;
        private OpenFileDialog openCmdFileDialog;
        private ContextMenuStrip addIPsecSA;
        private ToolStripMenuItem addIPsecSAToolStripMenuItem;
        private ContextMenuStrip addCACert;
        private ToolStripMenuItem addNewCACERTToolStripMenuItem;
        private GroupBox advCACertGB;
        private ComboBox advCACertFormatCB;
        private Label label50;
        private Label label55;
        private TextBox advCACertDataTB;
        private Button advCABrowseB;
        private ContextMenuStrip addIPsecSelector;
        private ToolStripMenuItem addNewIPsecSelectorToolStripMenuItem;
        private ContextMenuStrip addIKEProposal;
        private ToolStripMenuItem addNewIKEProposalToolStripMenuItem;
        private Panel userCertPanel;
        private GroupBox advUserCertGB;
        private Label label33;
        private Label label48;
        private Button advBrowseUserCert;
        private TextBox advUserCertPrivKeyTB;
        private Button advBrowseKeyB;
        private TextBox advUserCertTB;
        private Label label56;
        private Label label57;
        private Label label58;
        private TextBox wizUserCertDNTB;
        private ComboBox wizUserCertKeyLengthCB;
        private ContextMenuStrip advIPsecSAMenu;
        private ToolStripMenuItem removeIPsecSAToolStripMenuItem;
        private ContextMenuStrip removeIPsecSelector;
        private ToolStripMenuItem removeIPsecSelectorToolStripMenuItem;
        private ContextMenuStrip advIKEProposalMenu;
        private ToolStripMenuItem removeIKEProposalToolStripMenuItem;
        private ContextMenuStrip removeCAcertificate;
        private ToolStripMenuItem removeCAMenuItem;
        private TextBox advUserCertDNTB;
        private ComboBox advUserCertKeyLCB;
        private Label label59;
        private TextBox advUserCertRFC822TB;
        private MenuStrip menuStrip;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TabControl advIKETabControl;
        private TabPage tabPage1;
        private GroupBox ikeParametersGB;
        private ComboBox advIKEPFSCB;
        private Label label64;
        private TextBox advIKEFQDNTB;
        private Label label62;
        private Label label61;
        private ComboBox advIKEInitConCB;
        private ComboBox advIKESendNotCB;
        private Label ikeModeL;
        private Label label40;
        private TextBox advIKEAddressTB;
        private Label sendNotificationL;
        private Label label3;
        private TabPage tabPage2;
        private GroupBox advIKEv1GB;
        private TabPage tabPage3;
        private GroupBox advIKEv2GB;
        private TextBox advIKEEAPUserNameTB;
        private Label label81;
        private TextBox advIKEEAPRealmTB;
        private Label label80;
        private TextBox advIKEEAPPrefixTB;
        private Label label79;
        private Label label77;
        private Label label76;
        private Label label75;
        private ComboBox advIKECertStoreCB;
        private Label label83;
        private ComboBox advIKEIPsecExpCB;
        private Label label69;
        private ComboBox advIKESendCertCB;
        private Label label68;
        private ComboBox advIKEResponderLTCB;
        private Label label67;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private GroupBox advPSKGB;
        private GroupBox advCRACKGB;
        private TextBox advCRACKUNTB;
        private Label label39;
        private TextBox advCRACKPWTB;
        private Label label42;
        private TextBox advIKEESPUDPTB;
        private Label label72;
        private ComboBox advPSKFormatCB;
        private Label label41;
        private TextBox advPSKKeyTB;
        private Label label45;
        private TextBox advIKERemIDTB;
        private Label label84;
        private ComboBox advIKERemIDTypeCB;
        private Label label63;
        private ComboBox advIKEMODECFGCB;
        private Label label74;
        private ComboBox advIKEReplayStatusCB;
        private Label label66;
        private Panel ikePanel;
        private TextBox wizGWAddressTB;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Label label12;
        private TextBox advIPsecSelTB;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ComboBox advIKESkipRemIDCB;
        private Label label26;
        private Label label78;
        private Label label4;
        private TextBox advIKEDNSAddrTB;
        private Label label82;
        private ComboBox advIKEIDTypeCB;
        private Label label49;
        private Label label60;
        private TextBox advIKEAuthMethTB;
        private ToolStripMenuItem generateVPNPolicyTSMI;
        private TextBox advIKEModeTB;
        private NumericUpDown advIKERekey;
        private NumericUpDown advIKENATKA;
        private NumericUpDown advIKEDPD;
        private NumericUpDown advIPsecSLUseNUD;
        private NumericUpDown advIPsecSLAddNUD;
        private NumericUpDown advIPsecHLUseNUD;
        private NumericUpDown advIPsecHLAddNUD;
        private NumericUpDown advIKEProLSNUD;
        private NumericUpDown advIKEProLKNUD;
        private Label label86;
        private Label label85;
        private ComboBox advIKEIntAddrCB;
        private Label label70;
        private TextBox wizIKERemIDTB;
        private Label label37;
        private ComboBox wizIKERemIDTypeCB;
        private Label label87;
        private ComboBox wizIKEIDTypeCB;
        private TextBox wizIKEIDValueTB;
        private Label label2;
        private Label label36;
        private TextBox wizIKEEAPRealmTB;
        private Label label88;
        private ComboBox advIKEXAUTHCB;
        private Label label71;
        private ComboBox advIKEUseNATCB;
        private Label label73;
        private ComboBox advIKEUseCommitCB;
        private Label label65;
        private RadioButton advIPsecPFSTrueRB;
        private RadioButton advIPsecPFSFalseRB;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem wizardViewTSMI;
        private ToolStripMenuItem advancedViewTSMI;
        private TextBox wizUserCertRFC822TB;
        private PictureBox pictureBox1;
        private ToolStripMenuItem moveupIKEProposalMenuItem;
        private ToolStripMenuItem moveupSAMenuItem;
        private ContextMenuStrip addIMCA;
        private ContextMenuStrip removeIMCA;
        private Panel imCAPanel;
        private GroupBox imCAGB;
        private Label label32;
        private TextBox imCATB;
        private Button imCABrowseB;
        private ToolStripMenuItem addNewIMCAToolStripMenuItem;
        private ToolStripMenuItem removeIMCATSMI;
        private OpenFileDialog openImCAFileDialog;

        #endregion

        #region Fields and Constants

        private Panel myCurrentPanel;
        private bool myUpdateOngoing = false;
        private bool myTreeViewCreated = false;
        /// <summary>
        /// The single policy model the form edits. Every read and write here goes through it, keyed
        /// by ParameterType, a parameter name constant and an entry index.
        /// </summary>
        private PolicyManager myPolicyManager = new PolicyManager();
        /// <summary>
        /// Kind of the node that was selected before the current one. It starts as Root, and
        /// removing an SA resets it to Root.
        /// </summary>
        private CommonDefinition.NodeType myPreviousNodeType = CommonDefinition.NodeType.Root;
        /// <summary>
        /// Index of the entry whose values the panel was last filled from. StoreIPsecSAData writes
        /// to this index, and it starts at -1 before any node is chosen.
        /// </summary>
        private int myPreviousNodeIndex = -1;
        private bool myPolicyLoadedFromTemplate = false;
        private ToolTip myToolTip = new ToolTip();
        /// <summary>
        /// Index of the tree node that the move-up and remove handlers act on.
        /// </summary>
        private int mySelectedNodeIndex;

        #endregion

        #region Advanced Event Handlers

        #region IPsec SA Event Handlers

        /// <summary>
        /// Rebuilds the IPsec security association nodes of the tree view
        /// </summary>
        private void AddIPsecSANodesToTreeView()
        {
            // Marks the SAs group node itself with NodeType.Root, which distinguishes it from its
            // child nodes tagged IPsecSA.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Tag = CommonDefinition.NodeType.Root;
            // The panel is hidden because the nodes it may be showing are about to be discarded.
            ipsecSAPanel.Visible = false;
            // The children are cleared before rebuilding; without this, each call would append a
            // second copy of every SA node.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes.Clear();

            // Each child's text is the SA name read at index i, so tree position i matches manager
            // index i, which the move and remove handlers depend on.
            int numParameters = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SA);
            for (int i = 0; i < numParameters; i++)
            {
                TreeNode node = new TreeNode(myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SA_NAME, i));
                node.ContextMenuStrip = advIPsecSAMenu;
                node.Tag = CommonDefinition.NodeType.IPsecSA;
                policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes.Add(node);
            }

            // With exactly one SA left, the SA context menu is disabled so the last SA cannot be
            // removed or moved. With more than one, the menu's Enabled state is left as it was.
            if (numParameters == 1)
            {
                advIPsecSAMenu.Enabled = false;
            }
        }
        /// <summary>
        /// Constructs the IPsec panel which displays the IPsec security association values to the user
        /// </summary>
        /// <param name="index"></param>
        private void UpdateIPsecSAPanel(int index)
        {
            // Fills the SA panel from the entry at index.
            ipsecSANameTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SA_NAME, index);

            // The combo box is first filled with the allowed authentication algorithms, and then
            // the current value is set through Text. The same order is used for the encryption
            // algorithms below.
            UpdateComboBox(advIPsecSAAuthAlgCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IPSEC_AUTH_ALG));
            advIPsecSAAuthAlgCB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_AUTH_ALG, index);

            UpdateComboBox(advIPsecSAEncAlgCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IPSEC_ENC_ALG));
            advIPsecSAEncAlgCB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_ENC_ALG, index);

            // Each lifetime and the replay window are stored as strings and parsed with
            // uint.Parse. A null or non-numeric value throws, and so does a value outside a
            // NumericUpDown's Minimum–Maximum range. Example: if the hard add lifetime is "abc", a
            // FormatException is raised on the first parse. The other four controls then keep
            // whatever values they held for the previously shown SA.
            try
            {
                string value = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_HARD_LT_ADD, index);
                advIPsecHLAddNUD.Value = uint.Parse(value);

                value = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_HARD_LT_USE, index);
                advIPsecHLUseNUD.Value = uint.Parse(value);

                value = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SOFT_LT_ADD, index);
                advIPsecSLAddNUD.Value = uint.Parse(value);

                value = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SOFT_LT_USE, index);
                advIPsecSLUseNUD.Value = uint.Parse(value);

                value = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_REPLAY_WIN_LEN, index);
                advIPsecRepWinNUD.Value = uint.Parse(value);
            }
            catch (Exception ex)
            {
                // Shows the error text constant followed by the exception message, and the rest of
                // the panel is still filled.
                MessageBox.Show(CommonDefinition.IPSEC_PARAM_ERROR + ex.Message);
            }

            advIPsecRemDTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_REMOTE_ID, index);

            // PFS is decided by presence only: any non-null stored value, whatever its content,
            // selects the True button, and null selects False.
            if (myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_PFS, index) != null)
            {
                advIPsecPFSTrueRB.Checked = true;
            }
            else
            {
                advIPsecPFSFalseRB.Checked = true;
            }

            // The four selector-spec checkboxes follow the same rule as PFS: checked when a value
            // is stored, unchecked when it is null.
            advIPsecProtocolCB.Checked = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_PROTOCOL_SPEC, index) != null;
            advIPsecSrcAddrCB.Checked = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SRC_SPEC, index) != null;
            advIPsecRemPortCB.Checked = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_REMOTE_PORT_SPEC, index) != null;
            advIPsecLocPortCB.Checked = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_LOCAL_PORT_SPEC, index) != null;
        }
        /// <summary>
        /// Adds a new IPsec security association to the configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addIPsecSAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current count is the index one past the last SA. Example: with 2 SAs the new
            // entry gets index 2 and becomes the third.
            int index = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SA);

            // Passing an index equal to the count adds a new SA, here with AES-256 encryption and
            // SHA-1 authentication as defaults. Encryption comes first, in the same order
            // StoreIPsecSAData uses.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.BLANK, index, new string[] {
                CommonDefinition.GUI_IPSEC_AES256, 
                CommonDefinition.GUI_IPSEC_SHA1});

            // The node text is read back from the manager, so the new SA's name comes from
            // PolicyManager rather than from this form.
            TreeNode node = new TreeNode(myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.IPSEC_SA_NAME, index));
            node.ContextMenuStrip = advIPsecSAMenu;
            // Adding an SA means there are at least two, so removing or moving one is allowed
            // again.
            advIPsecSAMenu.Enabled = true;
            node.Tag = CommonDefinition.NodeType.IPsecSA;
            // The node is appended rather than the tree being rebuilt, which keeps it at the same
            // position as its new manager index.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes.Add(node);
        }
        /// <summary>
        /// Saves the IPsec SA configuration
        /// </summary>
        private void StoreIPsecSAData()
        {
            // Each on/off option is passed as "ON" when set and as an empty string when not.
            string pfs = "";
            if (advIPsecPFSTrueRB.Checked)
            {
                pfs = "ON";
            }

            string localPortSpec = "";
            if (advIPsecLocPortCB.Checked)
            {
                localPortSpec = "ON";
            }

            string remotePortSpec = "";
            if (advIPsecRemPortCB.Checked)
            {
                remotePortSpec = "ON";
            }

            string protocolSpec = "";
            if (advIPsecProtocolCB.Checked)
            {
                protocolSpec = "ON";
            }

            string sourceSpec = "";
            if (advIPsecSrcAddrCB.Checked)
            {
                sourceSpec = "ON";
            }

            // Writes the panel back to the SA at myPreviousNodeIndex, meaning the entry the panel
            // was filled from, not mySelectedNodeIndex. The values are positional. The order is
            // encryption, authentication, hard add/use lifetimes, soft add/use lifetimes, PFS,
            // replay window, then the local port, remote port, protocol and source specs. The SA
            // name is not part of the array, so edits in ipsecSANameTB are not written here.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IPSEC_SA, CommonDefinition.BLANK, myPreviousNodeIndex, new string[] {
                      advIPsecSAEncAlgCB.Text,
                      advIPsecSAAuthAlgCB.Text,
                      advIPsecHLAddNUD.Value.ToString(),
                      advIPsecHLUseNUD.Value.ToString(),
                      advIPsecSLAddNUD.Value.ToString(),
                      advIPsecSLUseNUD.Value.ToString(),
                      pfs,
                      advIPsecRepWinNUD.Value.ToString(),
                      localPortSpec,
                      remotePortSpec,
                      protocolSpec,
                      sourceSpec});

        }
        /// <summary>
        /// Moves an IPsec security association up in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveupSAMenuItem_Click(object sender, EventArgs e)
        {
            // The SA at index 0 is already first, so nothing moves.
            if (mySelectedNodeIndex == 0)
            {
                return;
            }

            // After the manager swaps the entry upward, both indices are decremented so they
            // follow it. Example: an SA at index 2 moves to 1, and both fields become 1, so a
            // later StoreIPsecSAData writes to the SA's new position.
            myPolicyManager.MoveIPsecSAUp(mySelectedNodeIndex);
            mySelectedNodeIndex--;
            myPreviousNodeIndex--;
            // The rebuild clears and hides everything, so the moved node is reselected by its new
            // index and the panel is shown again.
            AddIPsecSANodesToTreeView();
            policyTreeView.SelectedNode = policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes[mySelectedNodeIndex];
            ipsecSAPanel.Visible = true;
        }
        /// <summary>
        /// Removes an IPsec security association from the list 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removeIPsecSAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tree node and the manager entry are removed at the same index, which keeps later
            // positions aligned. Example: removing index 1 of 3 shifts the former index 2 to 1 in
            // both lists.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes.RemoveAt(mySelectedNodeIndex);
            myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IPSEC_SA, mySelectedNodeIndex);
            // Resetting the previous node type to Root means the removed SA no longer counts as
            // the previously shown IPsec SA node.
            myPreviousNodeType = CommonDefinition.NodeType.Root;

            // Once only one SA remains, the menu is disabled so it cannot be removed.
            int numParameters = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SA);
            if (numParameters == 1)
            {
                advIPsecSAMenu.Enabled = false;
            }
        }
        #endregion


        #region IPsec Selector Event Handlers
        /// <summary>
        /// Constructs the IPsec panel which displays the IPsec selector values to the user
        /// </summary>
        /// <param name="selIndex"></param>
        private void UpdateIPsecSelectorPanel(int selIndex)
        {
            // Values
            UpdateComboBox(advIPsecSelTypeCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IPSEC_SEL_TYPES));
            // The selector type list is filled before the stored type is chosen through
            // SelectedItem, so the value is matched against that list.
            advIPsecSelTypeCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_TYPE, selIndex);

            // The content, address and netmask are copied as stored strings for the selector at
            // selIndex.
            advIPsecSelTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_CONTENT, selIndex);
            advIPsecSelAddrTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_ADDR, selIndex);
            advIPsecSelNetmaskTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_MASK, selIndex);

            // The SA list is rebuilt from the current SA names each time, so SAs added, renamed or
            // moved since the last display are offered. The selector's stored SA name is then
            // picked from that list.
            UpdateComboBox(advIPsecSelSACB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IPSEC_SA_NAMES));
            advIPsecSelSACB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_SA, selIndex);

            // Everything must be enabled and then disable fields.
            ipsecSelectorGB.Enabled = true;
            // Enabling the whole group first means controls disabled for a previously shown
            // selector do not stay disabled. DisableFields then decides, from selIndex, which ones
            // to turn off.
            DisableFields(selIndex);
        }
        /// <summary>
        /// Adds a new IPsec selector to the configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addNewIPsecSelectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with SAs, the count is used as the index for appending a new selector.
            int index = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SEL);

            // A new selector is created with a single blank value; the rest is left for the
            // manager to fill.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.BLANK, index, new string[] { CommonDefinition.BLANK});

            // Unlike SA nodes, selector nodes are labelled with a fixed constant rather than a
            // value read from the manager.
            TreeNode node = new TreeNode(CommonDefinition.IPSEC_SEL_REM);
            node.ContextMenuStrip = removeIPsecSelector;
            node.Tag = CommonDefinition.NodeType.IPsecSelector;
            // The selector group node's key is "ipsecSelectorsNodes", which differs from the
            // "ipsecSAsNode" pattern, so any lookup must use this exact key.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSelectorsNodes"].Nodes.Add(node);
            // After an add there is at least one selector to remove, so the remove menu is
            // enabled.
            removeIPsecSelector.Enabled = true;
        }
        #endregion
  
        #endregion
    }
}
