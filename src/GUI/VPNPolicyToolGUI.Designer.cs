namespace VPNPolicyTool.GUI
{
    partial class VPNPolicyToolGUI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Policy info");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("IKE proposals");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("IKE", new System.Windows.Forms.TreeNode[] {
                        treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("IPsec SAs");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("IPsec selectors");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("IPsec", new System.Windows.Forms.TreeNode[] {
                        treeNode4,
                        treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("CA certificates");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("User certificate");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Intermediate CA certificates");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Certificates", new System.Windows.Forms.TreeNode[] {
                        treeNode7,
                        treeNode8,
                        treeNode9});
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.addIKEProposal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addIPsecSA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addIPsecSelector = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addCACert = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addIMCA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.advIKEProposalMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.advIPsecSAMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeIPsecSelector = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeCAcertificate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeIMCA = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateVPNPolicyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardViewTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedViewTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewIKEProposalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addIPsecSAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewIPsecSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewCACERTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewIMCAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeIKEProposalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveupIKEProposalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeIPsecSAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveupSAMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeIPsecSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCAMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeIMCATSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.openCertFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openCAFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openImCAFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openKeyFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openPKCS12FileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openCmdFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.myWizardPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.wizPolicyNameTB = new System.Windows.Forms.TextBox();
            this.secGWLabel = new System.Windows.Forms.Label();
            this.wizGWAddressTB = new System.Windows.Forms.TextBox();
            this.wizIKEGB = new System.Windows.Forms.GroupBox();
            this.ikeLabel = new System.Windows.Forms.Label();
            this.wizIKEModeCB = new System.Windows.Forms.ComboBox();
            this.authMecLabel = new System.Windows.Forms.Label();
            this.wizIKEAuthMethCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.wizIKEIDTypeCB = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.wizIKEIDValueTB = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.wizIKERemIDTypeCB = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.wizIKERemIDTB = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.wizIKEEAPRealmTB = new System.Windows.Forms.TextBox();
            this.wizPSKGB = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.wizPSKFormatCB = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.wizPSKKeyTB = new System.Windows.Forms.TextBox();
            this.wizCRACKGB = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.wizCRACKUserTB = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.wizCRACKPwTB = new System.Windows.Forms.TextBox();
            this.wizCAGB = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.wizCAFormatCB = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.wizCADataTB = new System.Windows.Forms.TextBox();
            this.wizCABrowseB = new System.Windows.Forms.Button();
            this.wizUserCertGB = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.wizUserCertTB = new System.Windows.Forms.TextBox();
            this.wizUserCertBrowseB = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.wizUserCertKeyTB = new System.Windows.Forms.TextBox();
            this.wizUserCertKeyBrowseB = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.wizUserCertRFC822TB = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.wizUserCertDNTB = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.wizUserCertKeyLengthCB = new System.Windows.Forms.ComboBox();
            this.wizPKCS12GB = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.wizPKCS12File = new System.Windows.Forms.TextBox();
            this.wizPKCSBrowseB = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.wizPKCSVPCFileTB = new System.Windows.Forms.TextBox();
            this.wizPKCSCmdFileB = new System.Windows.Forms.Button();
            this.generatePolicyButton = new System.Windows.Forms.Button();
            this.myAdvancedPanelContainer = new System.Windows.Forms.SplitContainer();
            this.policyTreeView = new System.Windows.Forms.TreeView();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.policyNameL = new System.Windows.Forms.Label();
            this.advPolicyNameTB = new System.Windows.Forms.TextBox();
            this.policyVersionL = new System.Windows.Forms.Label();
            this.policyVersionTB = new System.Windows.Forms.TextBox();
            this.description = new System.Windows.Forms.Label();
            this.policyDescriptionTB = new System.Windows.Forms.TextBox();
            this.issuerL = new System.Windows.Forms.Label();
            this.policyIssuerTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.policyContactTB = new System.Windows.Forms.TextBox();
            this.ikePanel = new System.Windows.Forms.Panel();
            this.advIKETabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ikeParametersGB = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.advIKEv1GB = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.advIKEv2GB = new System.Windows.Forms.GroupBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.advPSKGB = new System.Windows.Forms.GroupBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.advCRACKGB = new System.Windows.Forms.GroupBox();
            this.ikeModeL = new System.Windows.Forms.Label();
            this.advIKEModeTB = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.advIKEAuthMethTB = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.advIKEAddressTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.advIKEDNSAddrTB = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.advIKEIDTypeCB = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.advIKEFQDNTB = new System.Windows.Forms.TextBox();
            this.sendNotificationL = new System.Windows.Forms.Label();
            this.advIKESendNotCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.advIKEInitConCB = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.advIKEPFSCB = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.advIKESkipRemIDCB = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.advIKEIntAddrCB = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.advIKEESPUDPTB = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.advIKEDPD = new System.Windows.Forms.NumericUpDown();
            this.label61 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.advIKENATKA = new System.Windows.Forms.NumericUpDown();
            this.label78 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.advIKERekey = new System.Windows.Forms.NumericUpDown();
            this.label75 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.advIKECertStoreCB = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.advIKEResponderLTCB = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.advIKESendCertCB = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.advIKEIPsecExpCB = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.advIKEReplayStatusCB = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.advIKEMODECFGCB = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.advIKEXAUTHCB = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.advIKEUseCommitCB = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.advIKEUseNATCB = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.advIKEEAPPrefixTB = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.advIKEEAPRealmTB = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.advIKEEAPUserNameTB = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.advIKERemIDTypeCB = new System.Windows.Forms.ComboBox();
            this.label84 = new System.Windows.Forms.Label();
            this.advIKERemIDTB = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.advPSKFormatCB = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.advPSKKeyTB = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.advCRACKUNTB = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.advCRACKPWTB = new System.Windows.Forms.TextBox();
            this.ikeProposalPanel = new System.Windows.Forms.Panel();
            this.ikeProposalGB = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.advIKEProEncAlgCB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.advIKEProHashAlgCB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.advIKEProOAKLEYGroupCB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.advIKEProPRFCB = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.advIKEProLKNUD = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.advIKEProLSNUD = new System.Windows.Forms.NumericUpDown();
            this.ipsecSAPanel = new System.Windows.Forms.Panel();
            this.ipsecSAGB = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ipsecSANameTB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.advIPsecSAEncAlgCB = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.advIPsecSAAuthAlgCB = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.advIPsecHLAddNUD = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.advIPsecHLUseNUD = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.advIPsecSLAddNUD = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.advIPsecSLUseNUD = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.advIPsecRepWinNUD = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.advIPsecRemDTB = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.advIPsecPFSTrueRB = new System.Windows.Forms.RadioButton();
            this.advIPsecPFSFalseRB = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.advIPsecSrcAddrCB = new System.Windows.Forms.CheckBox();
            this.advIPsecLocPortCB = new System.Windows.Forms.CheckBox();
            this.advIPsecRemPortCB = new System.Windows.Forms.CheckBox();
            this.advIPsecProtocolCB = new System.Windows.Forms.CheckBox();
            this.ipsecSelectorPanel = new System.Windows.Forms.Panel();
            this.ipsecSelectorGB = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.advIPsecSelTypeCB = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.advIPsecSelAddrTB = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.advIPsecSelNetmaskTB = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.advIPsecSelSACB = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.advIPsecSelTB = new System.Windows.Forms.TextBox();
            this.caCertPanel = new System.Windows.Forms.Panel();
            this.advCACertGB = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.advCACertFormatCB = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.advCACertDataTB = new System.Windows.Forms.TextBox();
            this.advCABrowseB = new System.Windows.Forms.Button();
            this.caCertFormatCB = new System.Windows.Forms.ComboBox();
            this.userCertPanel = new System.Windows.Forms.Panel();
            this.advUserCertGB = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.advUserCertTB = new System.Windows.Forms.TextBox();
            this.advBrowseUserCert = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.advUserCertPrivKeyTB = new System.Windows.Forms.TextBox();
            this.advBrowseKeyB = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.advUserCertRFC822TB = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.advUserCertDNTB = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.advUserCertKeyLCB = new System.Windows.Forms.ComboBox();
            this.userCertFormatCB = new System.Windows.Forms.ComboBox();
            this.imCAPanel = new System.Windows.Forms.Panel();
            this.imCAGB = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.imCATB = new System.Windows.Forms.TextBox();
            this.imCABrowseB = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.myAdvancedPanelContainer)).BeginInit();
            this.myAdvancedPanelContainer.Panel1.SuspendLayout();
            this.myAdvancedPanelContainer.Panel2.SuspendLayout();
            this.myAdvancedPanelContainer.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.addIKEProposal.SuspendLayout();
            this.addIPsecSA.SuspendLayout();
            this.addIPsecSelector.SuspendLayout();
            this.addCACert.SuspendLayout();
            this.addIMCA.SuspendLayout();
            this.advIKEProposalMenu.SuspendLayout();
            this.advIPsecSAMenu.SuspendLayout();
            this.removeIPsecSelector.SuspendLayout();
            this.removeCAcertificate.SuspendLayout();
            this.removeIMCA.SuspendLayout();
            this.myWizardPanel.SuspendLayout();
            this.wizIKEGB.SuspendLayout();
            this.wizPSKGB.SuspendLayout();
            this.wizCRACKGB.SuspendLayout();
            this.wizCAGB.SuspendLayout();
            this.wizUserCertGB.SuspendLayout();
            this.wizPKCS12GB.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.ikePanel.SuspendLayout();
            this.advIKETabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ikeParametersGB.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.advIKEv1GB.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.advIKEv2GB.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.advPSKGB.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.advCRACKGB.SuspendLayout();
            this.ikeProposalPanel.SuspendLayout();
            this.ikeProposalGB.SuspendLayout();
            this.ipsecSAPanel.SuspendLayout();
            this.ipsecSAGB.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.ipsecSelectorPanel.SuspendLayout();
            this.ipsecSelectorGB.SuspendLayout();
            this.caCertPanel.SuspendLayout();
            this.advCACertGB.SuspendLayout();
            this.userCertPanel.SuspendLayout();
            this.advUserCertGB.SuspendLayout();
            this.imCAPanel.SuspendLayout();
            this.imCAGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEDPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKENATKA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKERekey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEProLKNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEProLSNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecHLAddNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecHLUseNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecSLAddNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecSLUseNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecRepWinNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.fileToolStripMenuItem,
                        this.viewToolStripMenuItem,
                        this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(800, 24);
            this.menuStrip.Text = "menuStrip";
            // 
            // addIKEProposal
            // 
            this.addIKEProposal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.addNewIKEProposalToolStripMenuItem});
            this.addIKEProposal.Name = "addIKEProposal";
            this.addIKEProposal.Size = new System.Drawing.Size(240, 48);
            // 
            // addIPsecSA
            // 
            this.addIPsecSA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.addIPsecSAToolStripMenuItem});
            this.addIPsecSA.Name = "addIPsecSA";
            this.addIPsecSA.Size = new System.Drawing.Size(240, 48);
            // 
            // addIPsecSelector
            // 
            this.addIPsecSelector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.addNewIPsecSelectorToolStripMenuItem});
            this.addIPsecSelector.Name = "addIPsecSelector";
            this.addIPsecSelector.Size = new System.Drawing.Size(240, 48);
            // 
            // addCACert
            // 
            this.addCACert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.addNewCACERTToolStripMenuItem});
            this.addCACert.Name = "addCACert";
            this.addCACert.Size = new System.Drawing.Size(240, 48);
            // 
            // addIMCA
            // 
            this.addIMCA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.addNewIMCAToolStripMenuItem});
            this.addIMCA.Name = "addIMCA";
            this.addIMCA.Size = new System.Drawing.Size(240, 48);
            // 
            // advIKEProposalMenu
            // 
            this.advIKEProposalMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.removeIKEProposalToolStripMenuItem,
                        this.moveupIKEProposalMenuItem});
            this.advIKEProposalMenu.Name = "advIKEProposalMenu";
            this.advIKEProposalMenu.Size = new System.Drawing.Size(240, 48);
            // 
            // advIPsecSAMenu
            // 
            this.advIPsecSAMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.removeIPsecSAToolStripMenuItem,
                        this.moveupSAMenuItem});
            this.advIPsecSAMenu.Name = "advIPsecSAMenu";
            this.advIPsecSAMenu.Size = new System.Drawing.Size(240, 48);
            // 
            // removeIPsecSelector
            // 
            this.removeIPsecSelector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.removeIPsecSelectorToolStripMenuItem});
            this.removeIPsecSelector.Name = "removeIPsecSelector";
            this.removeIPsecSelector.Size = new System.Drawing.Size(240, 48);
            // 
            // removeCAcertificate
            // 
            this.removeCAcertificate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.removeCAMenuItem});
            this.removeCAcertificate.Name = "removeCAcertificate";
            this.removeCAcertificate.Size = new System.Drawing.Size(240, 48);
            // 
            // removeIMCA
            // 
            this.removeIMCA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.removeIMCATSMI});
            this.removeIMCA.Name = "removeIMCA";
            this.removeIMCA.Size = new System.Drawing.Size(240, 48);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.loadToolStripMenuItem,
                        this.generateVPNPolicyTSMI,
                        this.clearToolStripMenuItem,
                        this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.loadToolStripMenuItem.Text = "&Load...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // generateVPNPolicyTSMI
            // 
            this.generateVPNPolicyTSMI.Name = "generateVPNPolicyTSMI";
            this.generateVPNPolicyTSMI.Size = new System.Drawing.Size(240, 22);
            this.generateVPNPolicyTSMI.Text = "&Generate VPN policy";
            this.generateVPNPolicyTSMI.Click += new System.EventHandler(this.generateVPNPolicyToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.clearToolStripMenuItem.Text = "&Clear all";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.wizardViewTSMI,
                        this.advancedViewTSMI});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // wizardViewTSMI
            // 
            this.wizardViewTSMI.Enabled = false;
            this.wizardViewTSMI.Name = "wizardViewTSMI";
            this.wizardViewTSMI.Size = new System.Drawing.Size(240, 22);
            this.wizardViewTSMI.Text = "&Wizard view";
            this.wizardViewTSMI.Click += new System.EventHandler(this.wizardViewTSMI_Click);
            // 
            // advancedViewTSMI
            // 
            this.advancedViewTSMI.Name = "advancedViewTSMI";
            this.advancedViewTSMI.Size = new System.Drawing.Size(240, 22);
            this.advancedViewTSMI.Text = "&Advanced view";
            this.advancedViewTSMI.Click += new System.EventHandler(this.advancedViewTSMI_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // addNewIKEProposalToolStripMenuItem
            // 
            this.addNewIKEProposalToolStripMenuItem.Name = "addNewIKEProposalToolStripMenuItem";
            this.addNewIKEProposalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.addNewIKEProposalToolStripMenuItem.Text = "Add new IKE proposal";
            this.addNewIKEProposalToolStripMenuItem.Click += new System.EventHandler(this.addNewIKEProposalToolStripMenuItem_Click);
            // 
            // addIPsecSAToolStripMenuItem
            // 
            this.addIPsecSAToolStripMenuItem.Name = "addIPsecSAToolStripMenuItem";
            this.addIPsecSAToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.addIPsecSAToolStripMenuItem.Text = "Add new IPsec SA";
            this.addIPsecSAToolStripMenuItem.Click += new System.EventHandler(this.addIPsecSAToolStripMenuItem_Click);
            // 
            // addNewIPsecSelectorToolStripMenuItem
            // 
            this.addNewIPsecSelectorToolStripMenuItem.Name = "addNewIPsecSelectorToolStripMenuItem";
            this.addNewIPsecSelectorToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.addNewIPsecSelectorToolStripMenuItem.Text = "Add new IPsec selector";
            this.addNewIPsecSelectorToolStripMenuItem.Click += new System.EventHandler(this.addNewIPsecSelectorToolStripMenuItem_Click);
            // 
            // addNewCACERTToolStripMenuItem
            // 
            this.addNewCACERTToolStripMenuItem.Name = "addNewCACERTToolStripMenuItem";
            this.addNewCACERTToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.addNewCACERTToolStripMenuItem.Text = "Add new CA certificate";
            this.addNewCACERTToolStripMenuItem.Click += new System.EventHandler(this.addNewCACERTToolStripMenuItem_Click);
            // 
            // addNewIMCAToolStripMenuItem
            // 
            this.addNewIMCAToolStripMenuItem.Name = "addNewIMCAToolStripMenuItem";
            this.addNewIMCAToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.addNewIMCAToolStripMenuItem.Text = "Add new intermediate CA certificate...";
            this.addNewIMCAToolStripMenuItem.Click += new System.EventHandler(this.addNewIMCAToolStripMenuItem_Click);
            // 
            // removeIKEProposalToolStripMenuItem
            // 
            this.removeIKEProposalToolStripMenuItem.Name = "removeIKEProposalToolStripMenuItem";
            this.removeIKEProposalToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.removeIKEProposalToolStripMenuItem.Text = "Remove";
            this.removeIKEProposalToolStripMenuItem.Click += new System.EventHandler(this.removeIKEProposalToolStripMenuItem_Click);
            // 
            // moveupIKEProposalMenuItem
            // 
            this.moveupIKEProposalMenuItem.Name = "moveupIKEProposalMenuItem";
            this.moveupIKEProposalMenuItem.Size = new System.Drawing.Size(240, 22);
            this.moveupIKEProposalMenuItem.Text = "Move up";
            this.moveupIKEProposalMenuItem.Click += new System.EventHandler(this.moveupIKEProposalMenuItem_Click);
            // 
            // removeIPsecSAToolStripMenuItem
            // 
            this.removeIPsecSAToolStripMenuItem.Name = "removeIPsecSAToolStripMenuItem";
            this.removeIPsecSAToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.removeIPsecSAToolStripMenuItem.Text = "Remove";
            this.removeIPsecSAToolStripMenuItem.Click += new System.EventHandler(this.removeIPsecSAToolStripMenuItem_Click);
            // 
            // moveupSAMenuItem
            // 
            this.moveupSAMenuItem.Name = "moveupSAMenuItem";
            this.moveupSAMenuItem.Size = new System.Drawing.Size(240, 22);
            this.moveupSAMenuItem.Text = "Move up";
            this.moveupSAMenuItem.Click += new System.EventHandler(this.moveupSAMenuItem_Click);
            // 
            // removeIPsecSelectorToolStripMenuItem
            // 
            this.removeIPsecSelectorToolStripMenuItem.Name = "removeIPsecSelectorToolStripMenuItem";
            this.removeIPsecSelectorToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.removeIPsecSelectorToolStripMenuItem.Text = "Remove";
            this.removeIPsecSelectorToolStripMenuItem.Click += new System.EventHandler(this.removeIPsecSelectorToolStripMenuItem_Click);
            // 
            // removeCAMenuItem
            // 
            this.removeCAMenuItem.Name = "removeCAMenuItem";
            this.removeCAMenuItem.Size = new System.Drawing.Size(240, 22);
            this.removeCAMenuItem.Text = "Remove";
            this.removeCAMenuItem.Click += new System.EventHandler(this.removeCACertificateToolStripMenuItem_Click);
            // 
            // removeIMCATSMI
            // 
            this.removeIMCATSMI.Name = "removeIMCATSMI";
            this.removeIMCATSMI.Size = new System.Drawing.Size(240, 22);
            this.removeIMCATSMI.Text = "Remove";
            this.removeIMCATSMI.Click += new System.EventHandler(this.removeIMCAToolStripMenuItem_Click);
            // 
            // openCertFileDialog
            // 
            this.openCertFileDialog.FileName = "";
            this.openCertFileDialog.Filter = "Certificate files (*.cer, *.der, *.pem)|*.cer;*.der;*.pem";
            // 
            // openCAFileDialog
            // 
            this.openCAFileDialog.FileName = "";
            this.openCAFileDialog.Filter = "Certificate files (*.cer, *.der, *.pem)|*.cer;*.der;*.pem";
            // 
            // openImCAFileDialog
            // 
            this.openImCAFileDialog.FileName = "";
            this.openImCAFileDialog.Filter = "Certificate files (*.cer, *.der, *.pem)|*.cer;*.der;*.pem";
            this.openImCAFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openImCAFileDialog_FileOk);
            // 
            // openKeyFileDialog
            // 
            this.openKeyFileDialog.FileName = "";
            this.openKeyFileDialog.Filter = "Private key files (*.key, *.pem)|*.key;*.pem";
            // 
            // openPKCS12FileDialog
            // 
            this.openPKCS12FileDialog.FileName = "";
            this.openPKCS12FileDialog.Filter = "PKCS#12 files (*.p12)|*.p12";
            // 
            // openCmdFileDialog
            // 
            this.openCmdFileDialog.FileName = "";
            this.openCmdFileDialog.Filter = "VPN client package files (*.vpc)|*.vpc";
            // 
            // myWizardPanel
            // 
            this.myWizardPanel.Controls.Add(this.pictureBox1);
            this.myWizardPanel.Controls.Add(this.nameLabel);
            this.myWizardPanel.Controls.Add(this.wizPolicyNameTB);
            this.myWizardPanel.Controls.Add(this.secGWLabel);
            this.myWizardPanel.Controls.Add(this.wizGWAddressTB);
            this.myWizardPanel.Controls.Add(this.wizIKEGB);
            this.myWizardPanel.Controls.Add(this.wizPSKGB);
            this.myWizardPanel.Controls.Add(this.wizCRACKGB);
            this.myWizardPanel.Controls.Add(this.wizCAGB);
            this.myWizardPanel.Controls.Add(this.wizUserCertGB);
            this.myWizardPanel.Controls.Add(this.wizPKCS12GB);
            this.myWizardPanel.Controls.Add(this.generatePolicyButton);
            this.myWizardPanel.AllowDrop = true;
            this.myWizardPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.myWizardPanel.Location = new System.Drawing.Point(0, 24);
            this.myWizardPanel.Name = "myWizardPanel";
            this.myWizardPanel.Size = new System.Drawing.Size(800, 636);
            this.myWizardPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.myWizardPanel_DragDrop);
            this.myWizardPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.myWizardPanel_DragEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 560);
            this.pictureBox1.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(180, 17);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Policy name:";
            // 
            // wizPolicyNameTB
            // 
            this.wizPolicyNameTB.Location = new System.Drawing.Point(330, 14);
            this.wizPolicyNameTB.Name = "wizPolicyNameTB";
            this.wizPolicyNameTB.Size = new System.Drawing.Size(250, 20);
            this.wizPolicyNameTB.TabIndex = 0;
            this.wizPolicyNameTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // secGWLabel
            // 
            this.secGWLabel.AutoSize = true;
            this.secGWLabel.Location = new System.Drawing.Point(180, 44);
            this.secGWLabel.Name = "secGWLabel";
            this.secGWLabel.Text = "VPN gateway address:";
            // 
            // wizGWAddressTB
            // 
            this.wizGWAddressTB.Location = new System.Drawing.Point(330, 41);
            this.wizGWAddressTB.Name = "wizGWAddressTB";
            this.wizGWAddressTB.Size = new System.Drawing.Size(250, 20);
            this.wizGWAddressTB.TabIndex = 1;
            this.wizGWAddressTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizIKEGB
            // 
            this.wizIKEGB.Controls.Add(this.ikeLabel);
            this.wizIKEGB.Controls.Add(this.wizIKEModeCB);
            this.wizIKEGB.Controls.Add(this.authMecLabel);
            this.wizIKEGB.Controls.Add(this.wizIKEAuthMethCB);
            this.wizIKEGB.Controls.Add(this.label2);
            this.wizIKEGB.Controls.Add(this.wizIKEIDTypeCB);
            this.wizIKEGB.Controls.Add(this.label36);
            this.wizIKEGB.Controls.Add(this.wizIKEIDValueTB);
            this.wizIKEGB.Controls.Add(this.label87);
            this.wizIKEGB.Controls.Add(this.wizIKERemIDTypeCB);
            this.wizIKEGB.Controls.Add(this.label37);
            this.wizIKEGB.Controls.Add(this.wizIKERemIDTB);
            this.wizIKEGB.Controls.Add(this.label88);
            this.wizIKEGB.Controls.Add(this.wizIKEEAPRealmTB);
            this.wizIKEGB.Location = new System.Drawing.Point(180, 70);
            this.wizIKEGB.Name = "wizIKEGB";
            this.wizIKEGB.Size = new System.Drawing.Size(600, 135);
            this.wizIKEGB.TabStop = false;
            this.wizIKEGB.Text = "IKE";
            // 
            // ikeLabel
            // 
            this.ikeLabel.AutoSize = true;
            this.ikeLabel.Location = new System.Drawing.Point(10, 25);
            this.ikeLabel.Name = "ikeLabel";
            this.ikeLabel.Text = "IKE mode:";
            // 
            // wizIKEModeCB
            // 
            this.wizIKEModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizIKEModeCB.FormattingEnabled = true;
            this.wizIKEModeCB.Location = new System.Drawing.Point(140, 22);
            this.wizIKEModeCB.Name = "wizIKEModeCB";
            this.wizIKEModeCB.Size = new System.Drawing.Size(150, 21);
            this.wizIKEModeCB.TabIndex = 0;
            this.wizIKEModeCB.SelectedIndexChanged += new System.EventHandler(this.wizIKEModeCB_SelectedIndexChanged);
            // 
            // authMecLabel
            // 
            this.authMecLabel.AutoSize = true;
            this.authMecLabel.Location = new System.Drawing.Point(10, 52);
            this.authMecLabel.Name = "authMecLabel";
            this.authMecLabel.Text = "Authentication method:";
            // 
            // wizIKEAuthMethCB
            // 
            this.wizIKEAuthMethCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizIKEAuthMethCB.FormattingEnabled = true;
            this.wizIKEAuthMethCB.Location = new System.Drawing.Point(140, 49);
            this.wizIKEAuthMethCB.Name = "wizIKEAuthMethCB";
            this.wizIKEAuthMethCB.Size = new System.Drawing.Size(150, 21);
            this.wizIKEAuthMethCB.TabIndex = 1;
            this.wizIKEAuthMethCB.SelectedIndexChanged += new System.EventHandler(this.wizIKEAuthMethCB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 79);
            this.label2.Name = "label2";
            this.label2.Text = "Own ID type:";
            // 
            // wizIKEIDTypeCB
            // 
            this.wizIKEIDTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizIKEIDTypeCB.FormattingEnabled = true;
            this.wizIKEIDTypeCB.Location = new System.Drawing.Point(140, 76);
            this.wizIKEIDTypeCB.Name = "wizIKEIDTypeCB";
            this.wizIKEIDTypeCB.Size = new System.Drawing.Size(150, 21);
            this.wizIKEIDTypeCB.TabIndex = 2;
            this.wizIKEIDTypeCB.SelectedIndexChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 106);
            this.label36.Name = "label36";
            this.label36.Text = "Own ID value:";
            // 
            // wizIKEIDValueTB
            // 
            this.wizIKEIDValueTB.Location = new System.Drawing.Point(140, 103);
            this.wizIKEIDValueTB.Name = "wizIKEIDValueTB";
            this.wizIKEIDValueTB.Size = new System.Drawing.Size(150, 20);
            this.wizIKEIDValueTB.TabIndex = 3;
            this.wizIKEIDValueTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(305, 25);
            this.label87.Name = "label87";
            this.label87.Text = "Remote ID type:";
            // 
            // wizIKERemIDTypeCB
            // 
            this.wizIKERemIDTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizIKERemIDTypeCB.FormattingEnabled = true;
            this.wizIKERemIDTypeCB.Location = new System.Drawing.Point(420, 22);
            this.wizIKERemIDTypeCB.Name = "wizIKERemIDTypeCB";
            this.wizIKERemIDTypeCB.Size = new System.Drawing.Size(165, 21);
            this.wizIKERemIDTypeCB.TabIndex = 4;
            this.wizIKERemIDTypeCB.SelectedIndexChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(305, 52);
            this.label37.Name = "label37";
            this.label37.Text = "Remote ID:";
            // 
            // wizIKERemIDTB
            // 
            this.wizIKERemIDTB.Location = new System.Drawing.Point(420, 49);
            this.wizIKERemIDTB.Name = "wizIKERemIDTB";
            this.wizIKERemIDTB.Size = new System.Drawing.Size(165, 20);
            this.wizIKERemIDTB.TabIndex = 5;
            this.wizIKERemIDTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(305, 79);
            this.label88.Name = "label88";
            this.label88.Text = "EAP realm prefix:";
            // 
            // wizIKEEAPRealmTB
            // 
            this.wizIKEEAPRealmTB.Location = new System.Drawing.Point(420, 76);
            this.wizIKEEAPRealmTB.Name = "wizIKEEAPRealmTB";
            this.wizIKEEAPRealmTB.Size = new System.Drawing.Size(165, 20);
            this.wizIKEEAPRealmTB.TabIndex = 6;
            this.wizIKEEAPRealmTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizPSKGB
            // 
            this.wizPSKGB.Controls.Add(this.label43);
            this.wizPSKGB.Controls.Add(this.wizPSKFormatCB);
            this.wizPSKGB.Controls.Add(this.label44);
            this.wizPSKGB.Controls.Add(this.wizPSKKeyTB);
            this.wizPSKGB.Location = new System.Drawing.Point(180, 210);
            this.wizPSKGB.Name = "wizPSKGB";
            this.wizPSKGB.Size = new System.Drawing.Size(295, 80);
            this.wizPSKGB.TabStop = false;
            this.wizPSKGB.Text = "Pre-shared key";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 25);
            this.label43.Name = "label43";
            this.label43.Text = "Format:";
            // 
            // wizPSKFormatCB
            // 
            this.wizPSKFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizPSKFormatCB.FormattingEnabled = true;
            this.wizPSKFormatCB.Location = new System.Drawing.Point(90, 22);
            this.wizPSKFormatCB.Name = "wizPSKFormatCB";
            this.wizPSKFormatCB.Size = new System.Drawing.Size(190, 21);
            this.wizPSKFormatCB.TabIndex = 0;
            this.wizPSKFormatCB.SelectedIndexChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 52);
            this.label44.Name = "label44";
            this.label44.Text = "Key:";
            // 
            // wizPSKKeyTB
            // 
            this.wizPSKKeyTB.Location = new System.Drawing.Point(90, 49);
            this.wizPSKKeyTB.Name = "wizPSKKeyTB";
            this.wizPSKKeyTB.Size = new System.Drawing.Size(190, 20);
            this.wizPSKKeyTB.TabIndex = 1;
            this.wizPSKKeyTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizCRACKGB
            // 
            this.wizCRACKGB.Controls.Add(this.label27);
            this.wizCRACKGB.Controls.Add(this.wizCRACKUserTB);
            this.wizCRACKGB.Controls.Add(this.label38);
            this.wizCRACKGB.Controls.Add(this.wizCRACKPwTB);
            this.wizCRACKGB.Location = new System.Drawing.Point(485, 210);
            this.wizCRACKGB.Name = "wizCRACKGB";
            this.wizCRACKGB.Size = new System.Drawing.Size(295, 80);
            this.wizCRACKGB.TabStop = false;
            this.wizCRACKGB.Text = "IKE-CRACK";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 25);
            this.label27.Name = "label27";
            this.label27.Text = "User name:";
            // 
            // wizCRACKUserTB
            // 
            this.wizCRACKUserTB.Location = new System.Drawing.Point(90, 22);
            this.wizCRACKUserTB.Name = "wizCRACKUserTB";
            this.wizCRACKUserTB.Size = new System.Drawing.Size(190, 20);
            this.wizCRACKUserTB.TabIndex = 0;
            this.wizCRACKUserTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 52);
            this.label38.Name = "label38";
            this.label38.Text = "Password:";
            // 
            // wizCRACKPwTB
            // 
            this.wizCRACKPwTB.Location = new System.Drawing.Point(90, 49);
            this.wizCRACKPwTB.Name = "wizCRACKPwTB";
            this.wizCRACKPwTB.PasswordChar = '*';
            this.wizCRACKPwTB.Size = new System.Drawing.Size(190, 20);
            this.wizCRACKPwTB.TabIndex = 1;
            this.wizCRACKPwTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizCAGB
            // 
            this.wizCAGB.Controls.Add(this.label46);
            this.wizCAGB.Controls.Add(this.wizCAFormatCB);
            this.wizCAGB.Controls.Add(this.label47);
            this.wizCAGB.Controls.Add(this.wizCADataTB);
            this.wizCAGB.Controls.Add(this.wizCABrowseB);
            this.wizCAGB.AllowDrop = true;
            this.wizCAGB.Location = new System.Drawing.Point(180, 295);
            this.wizCAGB.Name = "wizCAGB";
            this.wizCAGB.Size = new System.Drawing.Size(600, 80);
            this.wizCAGB.TabStop = false;
            this.wizCAGB.Text = "CA certificate";
            this.wizCAGB.DragDrop += new System.Windows.Forms.DragEventHandler(this.wizCAGB_DragDrop);
            this.wizCAGB.DragEnter += new System.Windows.Forms.DragEventHandler(this.wizCAGB_DragEnter);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 25);
            this.label46.Name = "label46";
            this.label46.Text = "Format:";
            // 
            // wizCAFormatCB
            // 
            this.wizCAFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizCAFormatCB.FormattingEnabled = true;
            this.wizCAFormatCB.Location = new System.Drawing.Point(140, 22);
            this.wizCAFormatCB.Name = "wizCAFormatCB";
            this.wizCAFormatCB.Size = new System.Drawing.Size(360, 21);
            this.wizCAFormatCB.TabIndex = 0;
            this.wizCAFormatCB.SelectedIndexChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 52);
            this.label47.Name = "label47";
            this.label47.Text = "Data:";
            // 
            // wizCADataTB
            // 
            this.wizCADataTB.Location = new System.Drawing.Point(140, 49);
            this.wizCADataTB.Name = "wizCADataTB";
            this.wizCADataTB.Size = new System.Drawing.Size(360, 20);
            this.wizCADataTB.TabIndex = 1;
            this.wizCADataTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizCABrowseB
            // 
            this.wizCABrowseB.Location = new System.Drawing.Point(506, 47);
            this.wizCABrowseB.Name = "wizCABrowseB";
            this.wizCABrowseB.Size = new System.Drawing.Size(75, 23);
            this.wizCABrowseB.TabIndex = 2;
            this.wizCABrowseB.Text = "Browse...";
            this.wizCABrowseB.UseVisualStyleBackColor = true;
            this.wizCABrowseB.Click += new System.EventHandler(this.wizCABrowseB_Click);
            // 
            // wizUserCertGB
            // 
            this.wizUserCertGB.Controls.Add(this.label51);
            this.wizUserCertGB.Controls.Add(this.wizUserCertTB);
            this.wizUserCertGB.Controls.Add(this.wizUserCertBrowseB);
            this.wizUserCertGB.Controls.Add(this.label52);
            this.wizUserCertGB.Controls.Add(this.wizUserCertKeyTB);
            this.wizUserCertGB.Controls.Add(this.wizUserCertKeyBrowseB);
            this.wizUserCertGB.Controls.Add(this.label56);
            this.wizUserCertGB.Controls.Add(this.wizUserCertRFC822TB);
            this.wizUserCertGB.Controls.Add(this.label57);
            this.wizUserCertGB.Controls.Add(this.wizUserCertDNTB);
            this.wizUserCertGB.Controls.Add(this.label58);
            this.wizUserCertGB.Controls.Add(this.wizUserCertKeyLengthCB);
            this.wizUserCertGB.AllowDrop = true;
            this.wizUserCertGB.Location = new System.Drawing.Point(180, 380);
            this.wizUserCertGB.Name = "wizUserCertGB";
            this.wizUserCertGB.Size = new System.Drawing.Size(600, 160);
            this.wizUserCertGB.TabStop = false;
            this.wizUserCertGB.Text = "User certificate";
            this.wizUserCertGB.DragDrop += new System.Windows.Forms.DragEventHandler(this.wizUserCertGB_DragDrop);
            this.wizUserCertGB.DragEnter += new System.Windows.Forms.DragEventHandler(this.wizUserCertGB_DragEnter);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 25);
            this.label51.Name = "label51";
            this.label51.Text = "Certificate file:";
            // 
            // wizUserCertTB
            // 
            this.wizUserCertTB.Location = new System.Drawing.Point(140, 22);
            this.wizUserCertTB.Name = "wizUserCertTB";
            this.wizUserCertTB.Size = new System.Drawing.Size(360, 20);
            this.wizUserCertTB.TabIndex = 0;
            this.wizUserCertTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizUserCertBrowseB
            // 
            this.wizUserCertBrowseB.Location = new System.Drawing.Point(506, 20);
            this.wizUserCertBrowseB.Name = "wizUserCertBrowseB";
            this.wizUserCertBrowseB.Size = new System.Drawing.Size(75, 23);
            this.wizUserCertBrowseB.TabIndex = 1;
            this.wizUserCertBrowseB.Text = "Browse...";
            this.wizUserCertBrowseB.UseVisualStyleBackColor = true;
            this.wizUserCertBrowseB.Click += new System.EventHandler(this.wizUserCertBrowseB_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 52);
            this.label52.Name = "label52";
            this.label52.Text = "Private key file:";
            // 
            // wizUserCertKeyTB
            // 
            this.wizUserCertKeyTB.Location = new System.Drawing.Point(140, 49);
            this.wizUserCertKeyTB.Name = "wizUserCertKeyTB";
            this.wizUserCertKeyTB.Size = new System.Drawing.Size(360, 20);
            this.wizUserCertKeyTB.TabIndex = 2;
            this.wizUserCertKeyTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizUserCertKeyBrowseB
            // 
            this.wizUserCertKeyBrowseB.Location = new System.Drawing.Point(506, 47);
            this.wizUserCertKeyBrowseB.Name = "wizUserCertKeyBrowseB";
            this.wizUserCertKeyBrowseB.Size = new System.Drawing.Size(75, 23);
            this.wizUserCertKeyBrowseB.TabIndex = 3;
            this.wizUserCertKeyBrowseB.Text = "Browse...";
            this.wizUserCertKeyBrowseB.UseVisualStyleBackColor = true;
            this.wizUserCertKeyBrowseB.Click += new System.EventHandler(this.wizUserCertKeyBrowseB_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 79);
            this.label56.Name = "label56";
            this.label56.Text = "RFC822 name:";
            // 
            // wizUserCertRFC822TB
            // 
            this.wizUserCertRFC822TB.Location = new System.Drawing.Point(140, 76);
            this.wizUserCertRFC822TB.Name = "wizUserCertRFC822TB";
            this.wizUserCertRFC822TB.Size = new System.Drawing.Size(360, 20);
            this.wizUserCertRFC822TB.TabIndex = 4;
            this.wizUserCertRFC822TB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 106);
            this.label57.Name = "label57";
            this.label57.Text = "Subject DN suffix:";
            // 
            // wizUserCertDNTB
            // 
            this.wizUserCertDNTB.Location = new System.Drawing.Point(140, 103);
            this.wizUserCertDNTB.Name = "wizUserCertDNTB";
            this.wizUserCertDNTB.Size = new System.Drawing.Size(360, 20);
            this.wizUserCertDNTB.TabIndex = 5;
            this.wizUserCertDNTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 133);
            this.label58.Name = "label58";
            this.label58.Text = "Private key length:";
            // 
            // wizUserCertKeyLengthCB
            // 
            this.wizUserCertKeyLengthCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizUserCertKeyLengthCB.FormattingEnabled = true;
            this.wizUserCertKeyLengthCB.Location = new System.Drawing.Point(140, 130);
            this.wizUserCertKeyLengthCB.Name = "wizUserCertKeyLengthCB";
            this.wizUserCertKeyLengthCB.Size = new System.Drawing.Size(360, 21);
            this.wizUserCertKeyLengthCB.TabIndex = 6;
            this.wizUserCertKeyLengthCB.SelectedIndexChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizPKCS12GB
            // 
            this.wizPKCS12GB.Controls.Add(this.label53);
            this.wizPKCS12GB.Controls.Add(this.wizPKCS12File);
            this.wizPKCS12GB.Controls.Add(this.wizPKCSBrowseB);
            this.wizPKCS12GB.Controls.Add(this.label54);
            this.wizPKCS12GB.Controls.Add(this.wizPKCSVPCFileTB);
            this.wizPKCS12GB.Controls.Add(this.wizPKCSCmdFileB);
            this.wizPKCS12GB.Location = new System.Drawing.Point(180, 545);
            this.wizPKCS12GB.Name = "wizPKCS12GB";
            this.wizPKCS12GB.Size = new System.Drawing.Size(600, 80);
            this.wizPKCS12GB.TabStop = false;
            this.wizPKCS12GB.Text = "PKCS#12";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 25);
            this.label53.Name = "label53";
            this.label53.Text = "PKCS#12 file:";
            // 
            // wizPKCS12File
            // 
            this.wizPKCS12File.Location = new System.Drawing.Point(140, 22);
            this.wizPKCS12File.Name = "wizPKCS12File";
            this.wizPKCS12File.Size = new System.Drawing.Size(360, 20);
            this.wizPKCS12File.TabIndex = 0;
            this.wizPKCS12File.TextChanged += new System.EventHandler(this.wizPKCS12File_TextChanged);
            // 
            // wizPKCSBrowseB
            // 
            this.wizPKCSBrowseB.Location = new System.Drawing.Point(506, 20);
            this.wizPKCSBrowseB.Name = "wizPKCSBrowseB";
            this.wizPKCSBrowseB.Size = new System.Drawing.Size(75, 23);
            this.wizPKCSBrowseB.TabIndex = 1;
            this.wizPKCSBrowseB.Text = "Browse...";
            this.wizPKCSBrowseB.UseVisualStyleBackColor = true;
            this.wizPKCSBrowseB.Click += new System.EventHandler(this.wizPKCSBrowseB_Click);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 52);
            this.label54.Name = "label54";
            this.label54.Text = "Client package:";
            // 
            // wizPKCSVPCFileTB
            // 
            this.wizPKCSVPCFileTB.Location = new System.Drawing.Point(140, 49);
            this.wizPKCSVPCFileTB.Name = "wizPKCSVPCFileTB";
            this.wizPKCSVPCFileTB.Size = new System.Drawing.Size(360, 20);
            this.wizPKCSVPCFileTB.TabIndex = 2;
            this.wizPKCSVPCFileTB.TextChanged += new System.EventHandler(this.wizField_Changed);
            // 
            // wizPKCSCmdFileB
            // 
            this.wizPKCSCmdFileB.Location = new System.Drawing.Point(506, 47);
            this.wizPKCSCmdFileB.Name = "wizPKCSCmdFileB";
            this.wizPKCSCmdFileB.Size = new System.Drawing.Size(75, 23);
            this.wizPKCSCmdFileB.TabIndex = 3;
            this.wizPKCSCmdFileB.Text = "Browse...";
            this.wizPKCSCmdFileB.UseVisualStyleBackColor = true;
            this.wizPKCSCmdFileB.Click += new System.EventHandler(this.wizPKCSCmdFileB_Click);
            // 
            // generatePolicyButton
            // 
            this.generatePolicyButton.Location = new System.Drawing.Point(12, 590);
            this.generatePolicyButton.Name = "generatePolicyButton";
            this.generatePolicyButton.Size = new System.Drawing.Size(150, 23);
            this.generatePolicyButton.TabIndex = 2;
            this.generatePolicyButton.Text = "Generate VPN policy";
            this.generatePolicyButton.UseVisualStyleBackColor = true;
            this.generatePolicyButton.Click += new System.EventHandler(this.generatePolicyButton_Click);
            // 
            // myAdvancedPanelContainer
            // 
            this.myAdvancedPanelContainer.Panel1.Controls.Add(this.policyTreeView);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.infoPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.ikePanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.ikeProposalPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.ipsecSAPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.ipsecSelectorPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.caCertPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.userCertPanel);
            this.myAdvancedPanelContainer.Panel2.Controls.Add(this.imCAPanel);
            this.myAdvancedPanelContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.myAdvancedPanelContainer.Location = new System.Drawing.Point(0, 24);
            this.myAdvancedPanelContainer.Name = "myAdvancedPanelContainer";
            this.myAdvancedPanelContainer.Size = new System.Drawing.Size(800, 636);
            this.myAdvancedPanelContainer.SplitterDistance = 220;
            this.myAdvancedPanelContainer.TabIndex = 0;
            this.myAdvancedPanelContainer.Visible = false;
            // 
            // policyTreeView
            // 
            this.policyTreeView.HideSelection = false;
            treeNode1.Name = "infoNode";
            treeNode1.Text = "Policy info";
            treeNode2.ContextMenuStrip = this.addIKEProposal;
            treeNode2.Name = "ikeProposalsNode";
            treeNode2.Text = "IKE proposals";
            treeNode3.Name = "ikeNode";
            treeNode3.Text = "IKE";
            treeNode4.ContextMenuStrip = this.addIPsecSA;
            treeNode4.Name = "ipsecSAsNode";
            treeNode4.Text = "IPsec SAs";
            treeNode5.ContextMenuStrip = this.addIPsecSelector;
            treeNode5.Name = "ipsecSelectorsNodes";
            treeNode5.Text = "IPsec selectors";
            treeNode6.Name = "ipsecNode";
            treeNode6.Text = "IPsec";
            treeNode7.ContextMenuStrip = this.addCACert;
            treeNode7.Name = "caCertNode";
            treeNode7.Text = "CA certificates";
            treeNode8.Name = "userCertNode";
            treeNode8.Text = "User certificate";
            treeNode9.ContextMenuStrip = this.addIMCA;
            treeNode9.Name = "imCACertNode";
            treeNode9.Text = "Intermediate CA certificates";
            treeNode10.Name = "certificateNode";
            treeNode10.Text = "Certificates";
            this.policyTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                        treeNode1,
                        treeNode3,
                        treeNode6,
                        treeNode10});
            this.policyTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyTreeView.Location = new System.Drawing.Point(0, 0);
            this.policyTreeView.Name = "policyTreeView";
            this.policyTreeView.Size = new System.Drawing.Size(220, 636);
            this.policyTreeView.TabIndex = 0;
            this.policyTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.policyTreeView_NodeMouseClick);
            this.policyTreeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.policyTreeView_KeyPress);
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.policyNameL);
            this.infoPanel.Controls.Add(this.advPolicyNameTB);
            this.infoPanel.Controls.Add(this.policyVersionL);
            this.infoPanel.Controls.Add(this.policyVersionTB);
            this.infoPanel.Controls.Add(this.description);
            this.infoPanel.Controls.Add(this.policyDescriptionTB);
            this.infoPanel.Controls.Add(this.issuerL);
            this.infoPanel.Controls.Add(this.policyIssuerTB);
            this.infoPanel.Controls.Add(this.label1);
            this.infoPanel.Controls.Add(this.policyContactTB);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(576, 636);
            this.infoPanel.Visible = false;
            // 
            // policyNameL
            // 
            this.policyNameL.AutoSize = true;
            this.policyNameL.Location = new System.Drawing.Point(16, 19);
            this.policyNameL.Name = "policyNameL";
            this.policyNameL.Text = "Policy name:";
            // 
            // advPolicyNameTB
            // 
            this.advPolicyNameTB.Location = new System.Drawing.Point(180, 16);
            this.advPolicyNameTB.Name = "advPolicyNameTB";
            this.advPolicyNameTB.Size = new System.Drawing.Size(300, 20);
            this.advPolicyNameTB.TabIndex = 0;
            this.advPolicyNameTB.TextChanged += new System.EventHandler(this.advPolicyNameTB_TextChanged);
            // 
            // policyVersionL
            // 
            this.policyVersionL.AutoSize = true;
            this.policyVersionL.Location = new System.Drawing.Point(16, 46);
            this.policyVersionL.Name = "policyVersionL";
            this.policyVersionL.Text = "Policy version:";
            // 
            // policyVersionTB
            // 
            this.policyVersionTB.Location = new System.Drawing.Point(180, 43);
            this.policyVersionTB.Name = "policyVersionTB";
            this.policyVersionTB.Size = new System.Drawing.Size(300, 20);
            this.policyVersionTB.TabIndex = 1;
            // 
            // description
            // 
            this.description.AutoSize = true;
            this.description.Location = new System.Drawing.Point(16, 73);
            this.description.Name = "description";
            this.description.Text = "Description:";
            // 
            // policyDescriptionTB
            // 
            this.policyDescriptionTB.Location = new System.Drawing.Point(180, 70);
            this.policyDescriptionTB.Name = "policyDescriptionTB";
            this.policyDescriptionTB.Size = new System.Drawing.Size(300, 20);
            this.policyDescriptionTB.TabIndex = 2;
            // 
            // issuerL
            // 
            this.issuerL.AutoSize = true;
            this.issuerL.Location = new System.Drawing.Point(16, 100);
            this.issuerL.Name = "issuerL";
            this.issuerL.Text = "Issuer name:";
            // 
            // policyIssuerTB
            // 
            this.policyIssuerTB.Location = new System.Drawing.Point(180, 97);
            this.policyIssuerTB.Name = "policyIssuerTB";
            this.policyIssuerTB.Size = new System.Drawing.Size(300, 20);
            this.policyIssuerTB.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 127);
            this.label1.Name = "label1";
            this.label1.Text = "Contact information:";
            // 
            // policyContactTB
            // 
            this.policyContactTB.Location = new System.Drawing.Point(180, 124);
            this.policyContactTB.Name = "policyContactTB";
            this.policyContactTB.Size = new System.Drawing.Size(300, 20);
            this.policyContactTB.TabIndex = 4;
            // 
            // ikePanel
            // 
            this.ikePanel.Controls.Add(this.advIKETabControl);
            this.ikePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ikePanel.Location = new System.Drawing.Point(0, 0);
            this.ikePanel.Name = "ikePanel";
            this.ikePanel.Size = new System.Drawing.Size(576, 636);
            this.ikePanel.Visible = false;
            // 
            // advIKETabControl
            // 
            this.advIKETabControl.Controls.Add(this.tabPage1);
            this.advIKETabControl.Controls.Add(this.tabPage2);
            this.advIKETabControl.Controls.Add(this.tabPage3);
            this.advIKETabControl.Controls.Add(this.tabPage4);
            this.advIKETabControl.Controls.Add(this.tabPage5);
            this.advIKETabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advIKETabControl.Location = new System.Drawing.Point(0, 0);
            this.advIKETabControl.Name = "advIKETabControl";
            this.advIKETabControl.SelectedIndex = 0;
            this.advIKETabControl.Size = new System.Drawing.Size(576, 636);
            this.advIKETabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ikeParametersGB);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(568, 610);
            this.tabPage1.Text = "IKE parameters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ikeParametersGB
            // 
            this.ikeParametersGB.Controls.Add(this.ikeModeL);
            this.ikeParametersGB.Controls.Add(this.advIKEModeTB);
            this.ikeParametersGB.Controls.Add(this.label60);
            this.ikeParametersGB.Controls.Add(this.advIKEAuthMethTB);
            this.ikeParametersGB.Controls.Add(this.label40);
            this.ikeParametersGB.Controls.Add(this.advIKEAddressTB);
            this.ikeParametersGB.Controls.Add(this.label4);
            this.ikeParametersGB.Controls.Add(this.advIKEDNSAddrTB);
            this.ikeParametersGB.Controls.Add(this.label82);
            this.ikeParametersGB.Controls.Add(this.advIKEIDTypeCB);
            this.ikeParametersGB.Controls.Add(this.label62);
            this.ikeParametersGB.Controls.Add(this.advIKEFQDNTB);
            this.ikeParametersGB.Controls.Add(this.sendNotificationL);
            this.ikeParametersGB.Controls.Add(this.advIKESendNotCB);
            this.ikeParametersGB.Controls.Add(this.label3);
            this.ikeParametersGB.Controls.Add(this.advIKEInitConCB);
            this.ikeParametersGB.Controls.Add(this.label64);
            this.ikeParametersGB.Controls.Add(this.advIKEPFSCB);
            this.ikeParametersGB.Controls.Add(this.label26);
            this.ikeParametersGB.Controls.Add(this.advIKESkipRemIDCB);
            this.ikeParametersGB.Controls.Add(this.label70);
            this.ikeParametersGB.Controls.Add(this.advIKEIntAddrCB);
            this.ikeParametersGB.Controls.Add(this.label72);
            this.ikeParametersGB.Controls.Add(this.advIKEESPUDPTB);
            this.ikeParametersGB.Controls.Add(this.label86);
            this.ikeParametersGB.Controls.Add(this.advIKEDPD);
            this.ikeParametersGB.Controls.Add(this.label61);
            this.ikeParametersGB.Controls.Add(this.label85);
            this.ikeParametersGB.Controls.Add(this.advIKENATKA);
            this.ikeParametersGB.Controls.Add(this.label78);
            this.ikeParametersGB.Controls.Add(this.label49);
            this.ikeParametersGB.Controls.Add(this.advIKERekey);
            this.ikeParametersGB.Controls.Add(this.label75);
            this.ikeParametersGB.Controls.Add(this.label83);
            this.ikeParametersGB.Controls.Add(this.advIKECertStoreCB);
            this.ikeParametersGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ikeParametersGB.Location = new System.Drawing.Point(6, 6);
            this.ikeParametersGB.Name = "ikeParametersGB";
            this.ikeParametersGB.Size = new System.Drawing.Size(550, 470);
            this.ikeParametersGB.TabStop = false;
            this.ikeParametersGB.Text = "IKE parameters";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.advIKEv1GB);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(568, 610);
            this.tabPage2.Text = "IKEv1";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // advIKEv1GB
            // 
            this.advIKEv1GB.Controls.Add(this.label67);
            this.advIKEv1GB.Controls.Add(this.advIKEResponderLTCB);
            this.advIKEv1GB.Controls.Add(this.label68);
            this.advIKEv1GB.Controls.Add(this.advIKESendCertCB);
            this.advIKEv1GB.Controls.Add(this.label69);
            this.advIKEv1GB.Controls.Add(this.advIKEIPsecExpCB);
            this.advIKEv1GB.Controls.Add(this.label66);
            this.advIKEv1GB.Controls.Add(this.advIKEReplayStatusCB);
            this.advIKEv1GB.Controls.Add(this.label74);
            this.advIKEv1GB.Controls.Add(this.advIKEMODECFGCB);
            this.advIKEv1GB.Controls.Add(this.label71);
            this.advIKEv1GB.Controls.Add(this.advIKEXAUTHCB);
            this.advIKEv1GB.Controls.Add(this.label65);
            this.advIKEv1GB.Controls.Add(this.advIKEUseCommitCB);
            this.advIKEv1GB.Controls.Add(this.label73);
            this.advIKEv1GB.Controls.Add(this.advIKEUseNATCB);
            this.advIKEv1GB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advIKEv1GB.Location = new System.Drawing.Point(6, 6);
            this.advIKEv1GB.Name = "advIKEv1GB";
            this.advIKEv1GB.Size = new System.Drawing.Size(550, 250);
            this.advIKEv1GB.TabStop = false;
            this.advIKEv1GB.Text = "IKEv1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.advIKEv2GB);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(568, 610);
            this.tabPage3.Text = "IKEv2";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // advIKEv2GB
            // 
            this.advIKEv2GB.Controls.Add(this.label79);
            this.advIKEv2GB.Controls.Add(this.advIKEEAPPrefixTB);
            this.advIKEv2GB.Controls.Add(this.label80);
            this.advIKEv2GB.Controls.Add(this.advIKEEAPRealmTB);
            this.advIKEv2GB.Controls.Add(this.label81);
            this.advIKEv2GB.Controls.Add(this.advIKEEAPUserNameTB);
            this.advIKEv2GB.Controls.Add(this.label63);
            this.advIKEv2GB.Controls.Add(this.advIKERemIDTypeCB);
            this.advIKEv2GB.Controls.Add(this.label84);
            this.advIKEv2GB.Controls.Add(this.advIKERemIDTB);
            this.advIKEv2GB.Controls.Add(this.label76);
            this.advIKEv2GB.Controls.Add(this.label77);
            this.advIKEv2GB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advIKEv2GB.Location = new System.Drawing.Point(6, 6);
            this.advIKEv2GB.Name = "advIKEv2GB";
            this.advIKEv2GB.Size = new System.Drawing.Size(550, 250);
            this.advIKEv2GB.TabStop = false;
            this.advIKEv2GB.Text = "IKEv2";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.advPSKGB);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(568, 610);
            this.tabPage4.Text = "Pre-shared key";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // advPSKGB
            // 
            this.advPSKGB.Controls.Add(this.label41);
            this.advPSKGB.Controls.Add(this.advPSKFormatCB);
            this.advPSKGB.Controls.Add(this.label45);
            this.advPSKGB.Controls.Add(this.advPSKKeyTB);
            this.advPSKGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advPSKGB.Location = new System.Drawing.Point(6, 6);
            this.advPSKGB.Name = "advPSKGB";
            this.advPSKGB.Size = new System.Drawing.Size(550, 250);
            this.advPSKGB.TabStop = false;
            this.advPSKGB.Text = "Pre-shared key";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.advCRACKGB);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(568, 610);
            this.tabPage5.Text = "IKE-CRACK";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // advCRACKGB
            // 
            this.advCRACKGB.Controls.Add(this.label39);
            this.advCRACKGB.Controls.Add(this.advCRACKUNTB);
            this.advCRACKGB.Controls.Add(this.label42);
            this.advCRACKGB.Controls.Add(this.advCRACKPWTB);
            this.advCRACKGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advCRACKGB.Location = new System.Drawing.Point(6, 6);
            this.advCRACKGB.Name = "advCRACKGB";
            this.advCRACKGB.Size = new System.Drawing.Size(550, 250);
            this.advCRACKGB.TabStop = false;
            this.advCRACKGB.Text = "IKE-CRACK";
            // 
            // ikeModeL
            // 
            this.ikeModeL.AutoSize = true;
            this.ikeModeL.Location = new System.Drawing.Point(10, 25);
            this.ikeModeL.Name = "ikeModeL";
            this.ikeModeL.Text = "IKE mode:";
            // 
            // advIKEModeTB
            // 
            this.advIKEModeTB.Location = new System.Drawing.Point(180, 22);
            this.advIKEModeTB.Name = "advIKEModeTB";
            this.advIKEModeTB.ReadOnly = true;
            this.advIKEModeTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEModeTB.TabIndex = 0;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 52);
            this.label60.Name = "label60";
            this.label60.Text = "Authentication method:";
            // 
            // advIKEAuthMethTB
            // 
            this.advIKEAuthMethTB.Location = new System.Drawing.Point(180, 49);
            this.advIKEAuthMethTB.Name = "advIKEAuthMethTB";
            this.advIKEAuthMethTB.ReadOnly = true;
            this.advIKEAuthMethTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEAuthMethTB.TabIndex = 1;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 79);
            this.label40.Name = "label40";
            this.label40.Text = "VPN gateway address:";
            // 
            // advIKEAddressTB
            // 
            this.advIKEAddressTB.Location = new System.Drawing.Point(180, 76);
            this.advIKEAddressTB.Name = "advIKEAddressTB";
            this.advIKEAddressTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEAddressTB.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Text = "DNS server:";
            // 
            // advIKEDNSAddrTB
            // 
            this.advIKEDNSAddrTB.Location = new System.Drawing.Point(180, 103);
            this.advIKEDNSAddrTB.Name = "advIKEDNSAddrTB";
            this.advIKEDNSAddrTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEDNSAddrTB.TabIndex = 3;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(10, 133);
            this.label82.Name = "label82";
            this.label82.Text = "Own ID type:";
            // 
            // advIKEIDTypeCB
            // 
            this.advIKEIDTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEIDTypeCB.FormattingEnabled = true;
            this.advIKEIDTypeCB.Location = new System.Drawing.Point(180, 130);
            this.advIKEIDTypeCB.Name = "advIKEIDTypeCB";
            this.advIKEIDTypeCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEIDTypeCB.TabIndex = 4;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 160);
            this.label62.Name = "label62";
            this.label62.Text = "Own ID value:";
            // 
            // advIKEFQDNTB
            // 
            this.advIKEFQDNTB.Location = new System.Drawing.Point(180, 157);
            this.advIKEFQDNTB.Name = "advIKEFQDNTB";
            this.advIKEFQDNTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEFQDNTB.TabIndex = 5;
            // 
            // sendNotificationL
            // 
            this.sendNotificationL.AutoSize = true;
            this.sendNotificationL.Location = new System.Drawing.Point(10, 187);
            this.sendNotificationL.Name = "sendNotificationL";
            this.sendNotificationL.Text = "Send notification:";
            // 
            // advIKESendNotCB
            // 
            this.advIKESendNotCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKESendNotCB.FormattingEnabled = true;
            this.advIKESendNotCB.Location = new System.Drawing.Point(180, 184);
            this.advIKESendNotCB.Name = "advIKESendNotCB";
            this.advIKESendNotCB.Size = new System.Drawing.Size(220, 21);
            this.advIKESendNotCB.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 214);
            this.label3.Name = "label3";
            this.label3.Text = "Initial contact:";
            // 
            // advIKEInitConCB
            // 
            this.advIKEInitConCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEInitConCB.FormattingEnabled = true;
            this.advIKEInitConCB.Location = new System.Drawing.Point(180, 211);
            this.advIKEInitConCB.Name = "advIKEInitConCB";
            this.advIKEInitConCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEInitConCB.TabIndex = 7;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 241);
            this.label64.Name = "label64";
            this.label64.Text = "PFS group:";
            // 
            // advIKEPFSCB
            // 
            this.advIKEPFSCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEPFSCB.FormattingEnabled = true;
            this.advIKEPFSCB.Location = new System.Drawing.Point(180, 238);
            this.advIKEPFSCB.Name = "advIKEPFSCB";
            this.advIKEPFSCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEPFSCB.TabIndex = 8;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 268);
            this.label26.Name = "label26";
            this.label26.Text = "Skip remote ID check:";
            // 
            // advIKESkipRemIDCB
            // 
            this.advIKESkipRemIDCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKESkipRemIDCB.FormattingEnabled = true;
            this.advIKESkipRemIDCB.Location = new System.Drawing.Point(180, 265);
            this.advIKESkipRemIDCB.Name = "advIKESkipRemIDCB";
            this.advIKESkipRemIDCB.Size = new System.Drawing.Size(220, 21);
            this.advIKESkipRemIDCB.TabIndex = 9;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(10, 295);
            this.label70.Name = "label70";
            this.label70.Text = "Use internal address:";
            // 
            // advIKEIntAddrCB
            // 
            this.advIKEIntAddrCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEIntAddrCB.FormattingEnabled = true;
            this.advIKEIntAddrCB.Location = new System.Drawing.Point(180, 292);
            this.advIKEIntAddrCB.Name = "advIKEIntAddrCB";
            this.advIKEIntAddrCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEIntAddrCB.TabIndex = 10;
            this.advIKEIntAddrCB.SelectedIndexChanged += new System.EventHandler(this.advIKEIntAddrCB_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 322);
            this.label72.Name = "label72";
            this.label72.Text = "ESP UDP port:";
            // 
            // advIKEESPUDPTB
            // 
            this.advIKEESPUDPTB.Location = new System.Drawing.Point(180, 319);
            this.advIKEESPUDPTB.Name = "advIKEESPUDPTB";
            this.advIKEESPUDPTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEESPUDPTB.TabIndex = 11;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(10, 349);
            this.label86.Name = "label86";
            this.label86.Text = "DPD heartbeat:";
            // 
            // advIKEDPD
            // 
            this.advIKEDPD.Location = new System.Drawing.Point(180, 346);
            this.advIKEDPD.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.advIKEDPD.Name = "advIKEDPD";
            this.advIKEDPD.Size = new System.Drawing.Size(220, 20);
            this.advIKEDPD.TabIndex = 12;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(406, 349);
            this.label61.Name = "label61";
            this.label61.Text = "seconds";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(10, 376);
            this.label85.Name = "label85";
            this.label85.Text = "NAT keepalive:";
            // 
            // advIKENATKA
            // 
            this.advIKENATKA.Location = new System.Drawing.Point(180, 373);
            this.advIKENATKA.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.advIKENATKA.Name = "advIKENATKA";
            this.advIKENATKA.Size = new System.Drawing.Size(220, 20);
            this.advIKENATKA.TabIndex = 13;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(406, 376);
            this.label78.Name = "label78";
            this.label78.Text = "seconds";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 403);
            this.label49.Name = "label49";
            this.label49.Text = "Rekeying threshold:";
            // 
            // advIKERekey
            // 
            this.advIKERekey.Location = new System.Drawing.Point(180, 400);
            this.advIKERekey.Name = "advIKERekey";
            this.advIKERekey.Size = new System.Drawing.Size(220, 20);
            this.advIKERekey.TabIndex = 14;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(406, 403);
            this.label75.Name = "label75";
            this.label75.Text = "%";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 430);
            this.label83.Name = "label83";
            this.label83.Text = "Certificate store:";
            // 
            // advIKECertStoreCB
            // 
            this.advIKECertStoreCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKECertStoreCB.FormattingEnabled = true;
            this.advIKECertStoreCB.Location = new System.Drawing.Point(180, 427);
            this.advIKECertStoreCB.Name = "advIKECertStoreCB";
            this.advIKECertStoreCB.Size = new System.Drawing.Size(220, 21);
            this.advIKECertStoreCB.TabIndex = 15;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(10, 25);
            this.label67.Name = "label67";
            this.label67.Text = "Responder lifetime:";
            // 
            // advIKEResponderLTCB
            // 
            this.advIKEResponderLTCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEResponderLTCB.FormattingEnabled = true;
            this.advIKEResponderLTCB.Location = new System.Drawing.Point(180, 22);
            this.advIKEResponderLTCB.Name = "advIKEResponderLTCB";
            this.advIKEResponderLTCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEResponderLTCB.TabIndex = 0;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 52);
            this.label68.Name = "label68";
            this.label68.Text = "Send certificate:";
            // 
            // advIKESendCertCB
            // 
            this.advIKESendCertCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKESendCertCB.FormattingEnabled = true;
            this.advIKESendCertCB.Location = new System.Drawing.Point(180, 49);
            this.advIKESendCertCB.Name = "advIKESendCertCB";
            this.advIKESendCertCB.Size = new System.Drawing.Size(220, 21);
            this.advIKESendCertCB.TabIndex = 1;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 79);
            this.label69.Name = "label69";
            this.label69.Text = "IPsec expire:";
            // 
            // advIKEIPsecExpCB
            // 
            this.advIKEIPsecExpCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEIPsecExpCB.FormattingEnabled = true;
            this.advIKEIPsecExpCB.Location = new System.Drawing.Point(180, 76);
            this.advIKEIPsecExpCB.Name = "advIKEIPsecExpCB";
            this.advIKEIPsecExpCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEIPsecExpCB.TabIndex = 2;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 106);
            this.label66.Name = "label66";
            this.label66.Text = "Replay status:";
            // 
            // advIKEReplayStatusCB
            // 
            this.advIKEReplayStatusCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEReplayStatusCB.FormattingEnabled = true;
            this.advIKEReplayStatusCB.Location = new System.Drawing.Point(180, 103);
            this.advIKEReplayStatusCB.Name = "advIKEReplayStatusCB";
            this.advIKEReplayStatusCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEReplayStatusCB.TabIndex = 3;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(10, 133);
            this.label74.Name = "label74";
            this.label74.Text = "Use mode config:";
            // 
            // advIKEMODECFGCB
            // 
            this.advIKEMODECFGCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEMODECFGCB.FormattingEnabled = true;
            this.advIKEMODECFGCB.Location = new System.Drawing.Point(180, 130);
            this.advIKEMODECFGCB.Name = "advIKEMODECFGCB";
            this.advIKEMODECFGCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEMODECFGCB.TabIndex = 4;
            this.advIKEMODECFGCB.SelectedIndexChanged += new System.EventHandler(this.advIKEMODECFGCB_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 160);
            this.label71.Name = "label71";
            this.label71.Text = "Use XAUTH:";
            // 
            // advIKEXAUTHCB
            // 
            this.advIKEXAUTHCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEXAUTHCB.FormattingEnabled = true;
            this.advIKEXAUTHCB.Location = new System.Drawing.Point(180, 157);
            this.advIKEXAUTHCB.Name = "advIKEXAUTHCB";
            this.advIKEXAUTHCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEXAUTHCB.TabIndex = 5;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(10, 187);
            this.label65.Name = "label65";
            this.label65.Text = "Use commit bit:";
            // 
            // advIKEUseCommitCB
            // 
            this.advIKEUseCommitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEUseCommitCB.FormattingEnabled = true;
            this.advIKEUseCommitCB.Location = new System.Drawing.Point(180, 184);
            this.advIKEUseCommitCB.Name = "advIKEUseCommitCB";
            this.advIKEUseCommitCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEUseCommitCB.TabIndex = 6;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 214);
            this.label73.Name = "label73";
            this.label73.Text = "Use NAT probing:";
            // 
            // advIKEUseNATCB
            // 
            this.advIKEUseNATCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEUseNATCB.FormattingEnabled = true;
            this.advIKEUseNATCB.Location = new System.Drawing.Point(180, 211);
            this.advIKEUseNATCB.Name = "advIKEUseNATCB";
            this.advIKEUseNATCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEUseNATCB.TabIndex = 7;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 25);
            this.label79.Name = "label79";
            this.label79.Text = "EAP realm prefix:";
            // 
            // advIKEEAPPrefixTB
            // 
            this.advIKEEAPPrefixTB.Location = new System.Drawing.Point(180, 22);
            this.advIKEEAPPrefixTB.Name = "advIKEEAPPrefixTB";
            this.advIKEEAPPrefixTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEEAPPrefixTB.TabIndex = 0;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 52);
            this.label80.Name = "label80";
            this.label80.Text = "EAP manual realm:";
            // 
            // advIKEEAPRealmTB
            // 
            this.advIKEEAPRealmTB.Location = new System.Drawing.Point(180, 49);
            this.advIKEEAPRealmTB.Name = "advIKEEAPRealmTB";
            this.advIKEEAPRealmTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEEAPRealmTB.TabIndex = 1;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 79);
            this.label81.Name = "label81";
            this.label81.Text = "EAP manual user name:";
            // 
            // advIKEEAPUserNameTB
            // 
            this.advIKEEAPUserNameTB.Location = new System.Drawing.Point(180, 76);
            this.advIKEEAPUserNameTB.Name = "advIKEEAPUserNameTB";
            this.advIKEEAPUserNameTB.Size = new System.Drawing.Size(220, 20);
            this.advIKEEAPUserNameTB.TabIndex = 2;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 106);
            this.label63.Name = "label63";
            this.label63.Text = "Remote ID type:";
            // 
            // advIKERemIDTypeCB
            // 
            this.advIKERemIDTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKERemIDTypeCB.FormattingEnabled = true;
            this.advIKERemIDTypeCB.Location = new System.Drawing.Point(180, 103);
            this.advIKERemIDTypeCB.Name = "advIKERemIDTypeCB";
            this.advIKERemIDTypeCB.Size = new System.Drawing.Size(220, 21);
            this.advIKERemIDTypeCB.TabIndex = 3;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(10, 133);
            this.label84.Name = "label84";
            this.label84.Text = "Remote ID:";
            // 
            // advIKERemIDTB
            // 
            this.advIKERemIDTB.Location = new System.Drawing.Point(180, 130);
            this.advIKERemIDTB.Name = "advIKERemIDTB";
            this.advIKERemIDTB.Size = new System.Drawing.Size(220, 20);
            this.advIKERemIDTB.TabIndex = 4;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(10, 165);
            this.label76.Name = "label76";
            this.label76.Text = "The EAP fields apply to the EAP_AKA and EAP_SIM methods.";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 187);
            this.label77.Name = "label77";
            this.label77.Text = "IKEv1 policies carry no EAP or remote ID settings.";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 25);
            this.label41.Name = "label41";
            this.label41.Text = "Format:";
            // 
            // advPSKFormatCB
            // 
            this.advPSKFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advPSKFormatCB.FormattingEnabled = true;
            this.advPSKFormatCB.Location = new System.Drawing.Point(180, 22);
            this.advPSKFormatCB.Name = "advPSKFormatCB";
            this.advPSKFormatCB.Size = new System.Drawing.Size(220, 21);
            this.advPSKFormatCB.TabIndex = 0;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 52);
            this.label45.Name = "label45";
            this.label45.Text = "Key:";
            // 
            // advPSKKeyTB
            // 
            this.advPSKKeyTB.Location = new System.Drawing.Point(180, 49);
            this.advPSKKeyTB.Name = "advPSKKeyTB";
            this.advPSKKeyTB.Size = new System.Drawing.Size(220, 20);
            this.advPSKKeyTB.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 25);
            this.label39.Name = "label39";
            this.label39.Text = "User name:";
            // 
            // advCRACKUNTB
            // 
            this.advCRACKUNTB.Location = new System.Drawing.Point(180, 22);
            this.advCRACKUNTB.Name = "advCRACKUNTB";
            this.advCRACKUNTB.Size = new System.Drawing.Size(220, 20);
            this.advCRACKUNTB.TabIndex = 0;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 52);
            this.label42.Name = "label42";
            this.label42.Text = "Password:";
            // 
            // advCRACKPWTB
            // 
            this.advCRACKPWTB.Location = new System.Drawing.Point(180, 49);
            this.advCRACKPWTB.Name = "advCRACKPWTB";
            this.advCRACKPWTB.PasswordChar = '*';
            this.advCRACKPWTB.Size = new System.Drawing.Size(220, 20);
            this.advCRACKPWTB.TabIndex = 1;
            // 
            // ikeProposalPanel
            // 
            this.ikeProposalPanel.Controls.Add(this.ikeProposalGB);
            this.ikeProposalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ikeProposalPanel.Location = new System.Drawing.Point(0, 0);
            this.ikeProposalPanel.Name = "ikeProposalPanel";
            this.ikeProposalPanel.Size = new System.Drawing.Size(576, 636);
            this.ikeProposalPanel.Visible = false;
            // 
            // ikeProposalGB
            // 
            this.ikeProposalGB.Controls.Add(this.label7);
            this.ikeProposalGB.Controls.Add(this.advIKEProEncAlgCB);
            this.ikeProposalGB.Controls.Add(this.label5);
            this.ikeProposalGB.Controls.Add(this.advIKEProHashAlgCB);
            this.ikeProposalGB.Controls.Add(this.label6);
            this.ikeProposalGB.Controls.Add(this.advIKEProOAKLEYGroupCB);
            this.ikeProposalGB.Controls.Add(this.label8);
            this.ikeProposalGB.Controls.Add(this.advIKEProPRFCB);
            this.ikeProposalGB.Controls.Add(this.label10);
            this.ikeProposalGB.Controls.Add(this.advIKEProLKNUD);
            this.ikeProposalGB.Controls.Add(this.label9);
            this.ikeProposalGB.Controls.Add(this.advIKEProLSNUD);
            this.ikeProposalGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ikeProposalGB.Location = new System.Drawing.Point(6, 6);
            this.ikeProposalGB.Name = "ikeProposalGB";
            this.ikeProposalGB.Size = new System.Drawing.Size(560, 200);
            this.ikeProposalGB.TabStop = false;
            this.ikeProposalGB.Text = "IKE proposal";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.Name = "label7";
            this.label7.Text = "Encryption algorithm:";
            // 
            // advIKEProEncAlgCB
            // 
            this.advIKEProEncAlgCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEProEncAlgCB.FormattingEnabled = true;
            this.advIKEProEncAlgCB.Location = new System.Drawing.Point(180, 22);
            this.advIKEProEncAlgCB.Name = "advIKEProEncAlgCB";
            this.advIKEProEncAlgCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEProEncAlgCB.TabIndex = 0;
            this.advIKEProEncAlgCB.SelectedIndexChanged += new System.EventHandler(this.advIKEProEncAlgCB_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 52);
            this.label5.Name = "label5";
            this.label5.Text = "Hash algorithm:";
            // 
            // advIKEProHashAlgCB
            // 
            this.advIKEProHashAlgCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEProHashAlgCB.FormattingEnabled = true;
            this.advIKEProHashAlgCB.Location = new System.Drawing.Point(180, 49);
            this.advIKEProHashAlgCB.Name = "advIKEProHashAlgCB";
            this.advIKEProHashAlgCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEProHashAlgCB.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 79);
            this.label6.Name = "label6";
            this.label6.Text = "Oakley group:";
            // 
            // advIKEProOAKLEYGroupCB
            // 
            this.advIKEProOAKLEYGroupCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEProOAKLEYGroupCB.FormattingEnabled = true;
            this.advIKEProOAKLEYGroupCB.Location = new System.Drawing.Point(180, 76);
            this.advIKEProOAKLEYGroupCB.Name = "advIKEProOAKLEYGroupCB";
            this.advIKEProOAKLEYGroupCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEProOAKLEYGroupCB.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 106);
            this.label8.Name = "label8";
            this.label8.Text = "PRF:";
            // 
            // advIKEProPRFCB
            // 
            this.advIKEProPRFCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIKEProPRFCB.FormattingEnabled = true;
            this.advIKEProPRFCB.Location = new System.Drawing.Point(180, 103);
            this.advIKEProPRFCB.Name = "advIKEProPRFCB";
            this.advIKEProPRFCB.Size = new System.Drawing.Size(220, 21);
            this.advIKEProPRFCB.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 133);
            this.label10.Name = "label10";
            this.label10.Text = "Lifetime (kilobytes):";
            // 
            // advIKEProLKNUD
            // 
            this.advIKEProLKNUD.Location = new System.Drawing.Point(180, 130);
            this.advIKEProLKNUD.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.advIKEProLKNUD.Name = "advIKEProLKNUD";
            this.advIKEProLKNUD.Size = new System.Drawing.Size(220, 20);
            this.advIKEProLKNUD.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 160);
            this.label9.Name = "label9";
            this.label9.Text = "Lifetime (seconds):";
            // 
            // advIKEProLSNUD
            // 
            this.advIKEProLSNUD.Location = new System.Drawing.Point(180, 157);
            this.advIKEProLSNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIKEProLSNUD.Name = "advIKEProLSNUD";
            this.advIKEProLSNUD.Size = new System.Drawing.Size(220, 20);
            this.advIKEProLSNUD.TabIndex = 5;
            // 
            // ipsecSAPanel
            // 
            this.ipsecSAPanel.Controls.Add(this.ipsecSAGB);
            this.ipsecSAPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipsecSAPanel.Location = new System.Drawing.Point(0, 0);
            this.ipsecSAPanel.Name = "ipsecSAPanel";
            this.ipsecSAPanel.Size = new System.Drawing.Size(576, 636);
            this.ipsecSAPanel.Visible = false;
            // 
            // ipsecSAGB
            // 
            this.ipsecSAGB.Controls.Add(this.label11);
            this.ipsecSAGB.Controls.Add(this.ipsecSANameTB);
            this.ipsecSAGB.Controls.Add(this.label13);
            this.ipsecSAGB.Controls.Add(this.advIPsecSAEncAlgCB);
            this.ipsecSAGB.Controls.Add(this.label14);
            this.ipsecSAGB.Controls.Add(this.advIPsecSAAuthAlgCB);
            this.ipsecSAGB.Controls.Add(this.label15);
            this.ipsecSAGB.Controls.Add(this.advIPsecHLAddNUD);
            this.ipsecSAGB.Controls.Add(this.label16);
            this.ipsecSAGB.Controls.Add(this.label17);
            this.ipsecSAGB.Controls.Add(this.advIPsecHLUseNUD);
            this.ipsecSAGB.Controls.Add(this.label18);
            this.ipsecSAGB.Controls.Add(this.label19);
            this.ipsecSAGB.Controls.Add(this.advIPsecSLAddNUD);
            this.ipsecSAGB.Controls.Add(this.label20);
            this.ipsecSAGB.Controls.Add(this.label21);
            this.ipsecSAGB.Controls.Add(this.advIPsecSLUseNUD);
            this.ipsecSAGB.Controls.Add(this.label22);
            this.ipsecSAGB.Controls.Add(this.label23);
            this.ipsecSAGB.Controls.Add(this.advIPsecRepWinNUD);
            this.ipsecSAGB.Controls.Add(this.label25);
            this.ipsecSAGB.Controls.Add(this.advIPsecRemDTB);
            this.ipsecSAGB.Controls.Add(this.groupBox4);
            this.ipsecSAGB.Controls.Add(this.groupBox5);
            this.ipsecSAGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ipsecSAGB.Location = new System.Drawing.Point(6, 6);
            this.ipsecSAGB.Name = "ipsecSAGB";
            this.ipsecSAGB.Size = new System.Drawing.Size(560, 470);
            this.ipsecSAGB.TabStop = false;
            this.ipsecSAGB.Text = "IPsec SA";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 25);
            this.label11.Name = "label11";
            this.label11.Text = "SA name:";
            // 
            // ipsecSANameTB
            // 
            this.ipsecSANameTB.Location = new System.Drawing.Point(180, 22);
            this.ipsecSANameTB.Name = "ipsecSANameTB";
            this.ipsecSANameTB.ReadOnly = true;
            this.ipsecSANameTB.Size = new System.Drawing.Size(220, 20);
            this.ipsecSANameTB.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 52);
            this.label13.Name = "label13";
            this.label13.Text = "Encryption algorithm:";
            // 
            // advIPsecSAEncAlgCB
            // 
            this.advIPsecSAEncAlgCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIPsecSAEncAlgCB.FormattingEnabled = true;
            this.advIPsecSAEncAlgCB.Location = new System.Drawing.Point(180, 49);
            this.advIPsecSAEncAlgCB.Name = "advIPsecSAEncAlgCB";
            this.advIPsecSAEncAlgCB.Size = new System.Drawing.Size(220, 21);
            this.advIPsecSAEncAlgCB.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 79);
            this.label14.Name = "label14";
            this.label14.Text = "Authentication algorithm:";
            // 
            // advIPsecSAAuthAlgCB
            // 
            this.advIPsecSAAuthAlgCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIPsecSAAuthAlgCB.FormattingEnabled = true;
            this.advIPsecSAAuthAlgCB.Location = new System.Drawing.Point(180, 76);
            this.advIPsecSAAuthAlgCB.Name = "advIPsecSAAuthAlgCB";
            this.advIPsecSAAuthAlgCB.Size = new System.Drawing.Size(220, 21);
            this.advIPsecSAAuthAlgCB.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 106);
            this.label15.Name = "label15";
            this.label15.Text = "Hard lifetime, add time:";
            // 
            // advIPsecHLAddNUD
            // 
            this.advIPsecHLAddNUD.Location = new System.Drawing.Point(180, 103);
            this.advIPsecHLAddNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIPsecHLAddNUD.Name = "advIPsecHLAddNUD";
            this.advIPsecHLAddNUD.Size = new System.Drawing.Size(220, 20);
            this.advIPsecHLAddNUD.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(406, 106);
            this.label16.Name = "label16";
            this.label16.Text = "seconds";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 133);
            this.label17.Name = "label17";
            this.label17.Text = "Hard lifetime, use time:";
            // 
            // advIPsecHLUseNUD
            // 
            this.advIPsecHLUseNUD.Location = new System.Drawing.Point(180, 130);
            this.advIPsecHLUseNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIPsecHLUseNUD.Name = "advIPsecHLUseNUD";
            this.advIPsecHLUseNUD.Size = new System.Drawing.Size(220, 20);
            this.advIPsecHLUseNUD.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(406, 133);
            this.label18.Name = "label18";
            this.label18.Text = "seconds";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 160);
            this.label19.Name = "label19";
            this.label19.Text = "Soft lifetime, add time:";
            // 
            // advIPsecSLAddNUD
            // 
            this.advIPsecSLAddNUD.Location = new System.Drawing.Point(180, 157);
            this.advIPsecSLAddNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIPsecSLAddNUD.Name = "advIPsecSLAddNUD";
            this.advIPsecSLAddNUD.Size = new System.Drawing.Size(220, 20);
            this.advIPsecSLAddNUD.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(406, 160);
            this.label20.Name = "label20";
            this.label20.Text = "seconds";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 187);
            this.label21.Name = "label21";
            this.label21.Text = "Soft lifetime, use time:";
            // 
            // advIPsecSLUseNUD
            // 
            this.advIPsecSLUseNUD.Location = new System.Drawing.Point(180, 184);
            this.advIPsecSLUseNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIPsecSLUseNUD.Name = "advIPsecSLUseNUD";
            this.advIPsecSLUseNUD.Size = new System.Drawing.Size(220, 20);
            this.advIPsecSLUseNUD.TabIndex = 6;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(406, 187);
            this.label22.Name = "label22";
            this.label22.Text = "seconds";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 214);
            this.label23.Name = "label23";
            this.label23.Text = "Replay window length:";
            // 
            // advIPsecRepWinNUD
            // 
            this.advIPsecRepWinNUD.Location = new System.Drawing.Point(180, 211);
            this.advIPsecRepWinNUD.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.advIPsecRepWinNUD.Name = "advIPsecRepWinNUD";
            this.advIPsecRepWinNUD.Size = new System.Drawing.Size(220, 20);
            this.advIPsecRepWinNUD.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 241);
            this.label25.Name = "label25";
            this.label25.Text = "Remote identity:";
            // 
            // advIPsecRemDTB
            // 
            this.advIPsecRemDTB.Location = new System.Drawing.Point(180, 238);
            this.advIPsecRemDTB.Name = "advIPsecRemDTB";
            this.advIPsecRemDTB.ReadOnly = true;
            this.advIPsecRemDTB.Size = new System.Drawing.Size(220, 20);
            this.advIPsecRemDTB.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.advIPsecPFSTrueRB);
            this.groupBox4.Controls.Add(this.advIPsecPFSFalseRB);
            this.groupBox4.Location = new System.Drawing.Point(10, 269);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(530, 50);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Perfect forward secrecy";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 22);
            this.label24.Name = "label24";
            this.label24.Text = "PFS:";
            // 
            // advIPsecPFSTrueRB
            // 
            this.advIPsecPFSTrueRB.AutoSize = true;
            this.advIPsecPFSTrueRB.Location = new System.Drawing.Point(170, 20);
            this.advIPsecPFSTrueRB.Name = "advIPsecPFSTrueRB";
            this.advIPsecPFSTrueRB.Size = new System.Drawing.Size(45, 17);
            this.advIPsecPFSTrueRB.TabIndex = 0;
            this.advIPsecPFSTrueRB.TabStop = true;
            this.advIPsecPFSTrueRB.Text = "On";
            this.advIPsecPFSTrueRB.UseVisualStyleBackColor = true;
            // 
            // advIPsecPFSFalseRB
            // 
            this.advIPsecPFSFalseRB.AutoSize = true;
            this.advIPsecPFSFalseRB.Location = new System.Drawing.Point(240, 20);
            this.advIPsecPFSFalseRB.Name = "advIPsecPFSFalseRB";
            this.advIPsecPFSFalseRB.Size = new System.Drawing.Size(45, 17);
            this.advIPsecPFSFalseRB.TabIndex = 1;
            this.advIPsecPFSFalseRB.Text = "Off";
            this.advIPsecPFSFalseRB.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.advIPsecSrcAddrCB);
            this.groupBox5.Controls.Add(this.advIPsecLocPortCB);
            this.groupBox5.Controls.Add(this.advIPsecRemPortCB);
            this.groupBox5.Controls.Add(this.advIPsecProtocolCB);
            this.groupBox5.Location = new System.Drawing.Point(10, 325);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(530, 75);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Specific to the packet";
            // 
            // advIPsecSrcAddrCB
            // 
            this.advIPsecSrcAddrCB.AutoSize = true;
            this.advIPsecSrcAddrCB.Location = new System.Drawing.Point(10, 20);
            this.advIPsecSrcAddrCB.Name = "advIPsecSrcAddrCB";
            this.advIPsecSrcAddrCB.TabIndex = 0;
            this.advIPsecSrcAddrCB.Text = "Source address";
            this.advIPsecSrcAddrCB.UseVisualStyleBackColor = true;
            // 
            // advIPsecLocPortCB
            // 
            this.advIPsecLocPortCB.AutoSize = true;
            this.advIPsecLocPortCB.Location = new System.Drawing.Point(270, 20);
            this.advIPsecLocPortCB.Name = "advIPsecLocPortCB";
            this.advIPsecLocPortCB.TabIndex = 1;
            this.advIPsecLocPortCB.Text = "Local port";
            this.advIPsecLocPortCB.UseVisualStyleBackColor = true;
            // 
            // advIPsecRemPortCB
            // 
            this.advIPsecRemPortCB.AutoSize = true;
            this.advIPsecRemPortCB.Location = new System.Drawing.Point(10, 45);
            this.advIPsecRemPortCB.Name = "advIPsecRemPortCB";
            this.advIPsecRemPortCB.TabIndex = 2;
            this.advIPsecRemPortCB.Text = "Remote port";
            this.advIPsecRemPortCB.UseVisualStyleBackColor = true;
            // 
            // advIPsecProtocolCB
            // 
            this.advIPsecProtocolCB.AutoSize = true;
            this.advIPsecProtocolCB.Location = new System.Drawing.Point(270, 45);
            this.advIPsecProtocolCB.Name = "advIPsecProtocolCB";
            this.advIPsecProtocolCB.TabIndex = 3;
            this.advIPsecProtocolCB.Text = "Protocol";
            this.advIPsecProtocolCB.UseVisualStyleBackColor = true;
            // 
            // ipsecSelectorPanel
            // 
            this.ipsecSelectorPanel.Controls.Add(this.ipsecSelectorGB);
            this.ipsecSelectorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipsecSelectorPanel.Location = new System.Drawing.Point(0, 0);
            this.ipsecSelectorPanel.Name = "ipsecSelectorPanel";
            this.ipsecSelectorPanel.Size = new System.Drawing.Size(576, 636);
            this.ipsecSelectorPanel.Visible = false;
            // 
            // ipsecSelectorGB
            // 
            this.ipsecSelectorGB.Controls.Add(this.label28);
            this.ipsecSelectorGB.Controls.Add(this.advIPsecSelTypeCB);
            this.ipsecSelectorGB.Controls.Add(this.label29);
            this.ipsecSelectorGB.Controls.Add(this.advIPsecSelAddrTB);
            this.ipsecSelectorGB.Controls.Add(this.label30);
            this.ipsecSelectorGB.Controls.Add(this.advIPsecSelNetmaskTB);
            this.ipsecSelectorGB.Controls.Add(this.label31);
            this.ipsecSelectorGB.Controls.Add(this.advIPsecSelSACB);
            this.ipsecSelectorGB.Controls.Add(this.label12);
            this.ipsecSelectorGB.Controls.Add(this.advIPsecSelTB);
            this.ipsecSelectorGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ipsecSelectorGB.Location = new System.Drawing.Point(6, 6);
            this.ipsecSelectorGB.Name = "ipsecSelectorGB";
            this.ipsecSelectorGB.Size = new System.Drawing.Size(560, 170);
            this.ipsecSelectorGB.TabStop = false;
            this.ipsecSelectorGB.Text = "IPsec selector";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 25);
            this.label28.Name = "label28";
            this.label28.Text = "Selector type:";
            // 
            // advIPsecSelTypeCB
            // 
            this.advIPsecSelTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIPsecSelTypeCB.FormattingEnabled = true;
            this.advIPsecSelTypeCB.Location = new System.Drawing.Point(180, 22);
            this.advIPsecSelTypeCB.Name = "advIPsecSelTypeCB";
            this.advIPsecSelTypeCB.Size = new System.Drawing.Size(340, 21);
            this.advIPsecSelTypeCB.TabIndex = 0;
            this.advIPsecSelTypeCB.SelectedIndexChanged += new System.EventHandler(this.advIPsecSelTypeCB_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 52);
            this.label29.Name = "label29";
            this.label29.Text = "Address:";
            // 
            // advIPsecSelAddrTB
            // 
            this.advIPsecSelAddrTB.Location = new System.Drawing.Point(180, 49);
            this.advIPsecSelAddrTB.Name = "advIPsecSelAddrTB";
            this.advIPsecSelAddrTB.Size = new System.Drawing.Size(340, 20);
            this.advIPsecSelAddrTB.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 79);
            this.label30.Name = "label30";
            this.label30.Text = "Netmask:";
            // 
            // advIPsecSelNetmaskTB
            // 
            this.advIPsecSelNetmaskTB.Location = new System.Drawing.Point(180, 76);
            this.advIPsecSelNetmaskTB.Name = "advIPsecSelNetmaskTB";
            this.advIPsecSelNetmaskTB.Size = new System.Drawing.Size(340, 20);
            this.advIPsecSelNetmaskTB.TabIndex = 2;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 106);
            this.label31.Name = "label31";
            this.label31.Text = "IPsec SA:";
            // 
            // advIPsecSelSACB
            // 
            this.advIPsecSelSACB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advIPsecSelSACB.FormattingEnabled = true;
            this.advIPsecSelSACB.Location = new System.Drawing.Point(180, 103);
            this.advIPsecSelSACB.Name = "advIPsecSelSACB";
            this.advIPsecSelSACB.Size = new System.Drawing.Size(340, 21);
            this.advIPsecSelSACB.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 133);
            this.label12.Name = "label12";
            this.label12.Text = "Self defined selector:";
            // 
            // advIPsecSelTB
            // 
            this.advIPsecSelTB.Location = new System.Drawing.Point(180, 130);
            this.advIPsecSelTB.Name = "advIPsecSelTB";
            this.advIPsecSelTB.Size = new System.Drawing.Size(340, 20);
            this.advIPsecSelTB.TabIndex = 4;
            // 
            // caCertPanel
            // 
            this.caCertPanel.Controls.Add(this.advCACertGB);
            this.caCertPanel.Controls.Add(this.caCertFormatCB);
            this.caCertPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caCertPanel.Location = new System.Drawing.Point(0, 0);
            this.caCertPanel.Name = "caCertPanel";
            this.caCertPanel.Size = new System.Drawing.Size(576, 636);
            this.caCertPanel.Visible = false;
            // 
            // advCACertGB
            // 
            this.advCACertGB.Controls.Add(this.label50);
            this.advCACertGB.Controls.Add(this.advCACertFormatCB);
            this.advCACertGB.Controls.Add(this.label55);
            this.advCACertGB.Controls.Add(this.advCACertDataTB);
            this.advCACertGB.Controls.Add(this.advCABrowseB);
            this.advCACertGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advCACertGB.Location = new System.Drawing.Point(6, 6);
            this.advCACertGB.Name = "advCACertGB";
            this.advCACertGB.Size = new System.Drawing.Size(560, 90);
            this.advCACertGB.TabStop = false;
            this.advCACertGB.Text = "CA certificate";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 25);
            this.label50.Name = "label50";
            this.label50.Text = "Format:";
            // 
            // advCACertFormatCB
            // 
            this.advCACertFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advCACertFormatCB.FormattingEnabled = true;
            this.advCACertFormatCB.Location = new System.Drawing.Point(140, 22);
            this.advCACertFormatCB.Name = "advCACertFormatCB";
            this.advCACertFormatCB.Size = new System.Drawing.Size(300, 21);
            this.advCACertFormatCB.TabIndex = 0;
            this.advCACertFormatCB.SelectedIndexChanged += new System.EventHandler(this.advCACertFormatCB_SelectedIndexChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 52);
            this.label55.Name = "label55";
            this.label55.Text = "Data:";
            // 
            // advCACertDataTB
            // 
            this.advCACertDataTB.Location = new System.Drawing.Point(140, 49);
            this.advCACertDataTB.Name = "advCACertDataTB";
            this.advCACertDataTB.Size = new System.Drawing.Size(300, 20);
            this.advCACertDataTB.TabIndex = 1;
            // 
            // advCABrowseB
            // 
            this.advCABrowseB.Location = new System.Drawing.Point(446, 47);
            this.advCABrowseB.Name = "advCABrowseB";
            this.advCABrowseB.Size = new System.Drawing.Size(75, 23);
            this.advCABrowseB.TabIndex = 2;
            this.advCABrowseB.Text = "Browse...";
            this.advCABrowseB.UseVisualStyleBackColor = true;
            this.advCABrowseB.Click += new System.EventHandler(this.advCABrowseB_Click);
            // 
            // caCertFormatCB
            // 
            this.caCertFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.caCertFormatCB.FormattingEnabled = true;
            this.caCertFormatCB.Location = new System.Drawing.Point(146, 110);
            this.caCertFormatCB.Name = "caCertFormatCB";
            this.caCertFormatCB.Size = new System.Drawing.Size(120, 21);
            this.caCertFormatCB.TabIndex = 0;
            this.caCertFormatCB.Visible = false;
            // 
            // userCertPanel
            // 
            this.userCertPanel.Controls.Add(this.advUserCertGB);
            this.userCertPanel.Controls.Add(this.userCertFormatCB);
            this.userCertPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userCertPanel.Location = new System.Drawing.Point(0, 0);
            this.userCertPanel.Name = "userCertPanel";
            this.userCertPanel.Size = new System.Drawing.Size(576, 636);
            this.userCertPanel.Visible = false;
            // 
            // advUserCertGB
            // 
            this.advUserCertGB.Controls.Add(this.label33);
            this.advUserCertGB.Controls.Add(this.advUserCertTB);
            this.advUserCertGB.Controls.Add(this.advBrowseUserCert);
            this.advUserCertGB.Controls.Add(this.label48);
            this.advUserCertGB.Controls.Add(this.advUserCertPrivKeyTB);
            this.advUserCertGB.Controls.Add(this.advBrowseKeyB);
            this.advUserCertGB.Controls.Add(this.label59);
            this.advUserCertGB.Controls.Add(this.advUserCertRFC822TB);
            this.advUserCertGB.Controls.Add(this.label34);
            this.advUserCertGB.Controls.Add(this.advUserCertDNTB);
            this.advUserCertGB.Controls.Add(this.label35);
            this.advUserCertGB.Controls.Add(this.advUserCertKeyLCB);
            this.advUserCertGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.advUserCertGB.Location = new System.Drawing.Point(6, 6);
            this.advUserCertGB.Name = "advUserCertGB";
            this.advUserCertGB.Size = new System.Drawing.Size(560, 170);
            this.advUserCertGB.TabStop = false;
            this.advUserCertGB.Text = "User certificate";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 25);
            this.label33.Name = "label33";
            this.label33.Text = "Certificate file:";
            // 
            // advUserCertTB
            // 
            this.advUserCertTB.Location = new System.Drawing.Point(140, 22);
            this.advUserCertTB.Name = "advUserCertTB";
            this.advUserCertTB.Size = new System.Drawing.Size(300, 20);
            this.advUserCertTB.TabIndex = 0;
            this.advUserCertTB.TextChanged += new System.EventHandler(this.advUserCertTB_TextChanged);
            // 
            // advBrowseUserCert
            // 
            this.advBrowseUserCert.Location = new System.Drawing.Point(446, 20);
            this.advBrowseUserCert.Name = "advBrowseUserCert";
            this.advBrowseUserCert.Size = new System.Drawing.Size(75, 23);
            this.advBrowseUserCert.TabIndex = 1;
            this.advBrowseUserCert.Text = "Browse...";
            this.advBrowseUserCert.UseVisualStyleBackColor = true;
            this.advBrowseUserCert.Click += new System.EventHandler(this.advBrowseUserCert_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 52);
            this.label48.Name = "label48";
            this.label48.Text = "Private key file:";
            // 
            // advUserCertPrivKeyTB
            // 
            this.advUserCertPrivKeyTB.Location = new System.Drawing.Point(140, 49);
            this.advUserCertPrivKeyTB.Name = "advUserCertPrivKeyTB";
            this.advUserCertPrivKeyTB.Size = new System.Drawing.Size(300, 20);
            this.advUserCertPrivKeyTB.TabIndex = 2;
            this.advUserCertPrivKeyTB.TextChanged += new System.EventHandler(this.advUserCertPrivKeyTB_TextChanged);
            // 
            // advBrowseKeyB
            // 
            this.advBrowseKeyB.Location = new System.Drawing.Point(446, 47);
            this.advBrowseKeyB.Name = "advBrowseKeyB";
            this.advBrowseKeyB.Size = new System.Drawing.Size(75, 23);
            this.advBrowseKeyB.TabIndex = 3;
            this.advBrowseKeyB.Text = "Browse...";
            this.advBrowseKeyB.UseVisualStyleBackColor = true;
            this.advBrowseKeyB.Click += new System.EventHandler(this.advBrowseKeyB_Click);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 79);
            this.label59.Name = "label59";
            this.label59.Text = "RFC822 name:";
            // 
            // advUserCertRFC822TB
            // 
            this.advUserCertRFC822TB.Location = new System.Drawing.Point(140, 76);
            this.advUserCertRFC822TB.Name = "advUserCertRFC822TB";
            this.advUserCertRFC822TB.Size = new System.Drawing.Size(300, 20);
            this.advUserCertRFC822TB.TabIndex = 4;
            this.advUserCertRFC822TB.TextChanged += new System.EventHandler(this.advUserCertRFC822TB_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 106);
            this.label34.Name = "label34";
            this.label34.Text = "Subject DN suffix:";
            // 
            // advUserCertDNTB
            // 
            this.advUserCertDNTB.Location = new System.Drawing.Point(140, 103);
            this.advUserCertDNTB.Name = "advUserCertDNTB";
            this.advUserCertDNTB.Size = new System.Drawing.Size(300, 20);
            this.advUserCertDNTB.TabIndex = 5;
            this.advUserCertDNTB.TextChanged += new System.EventHandler(this.advUserCertDNTB_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 133);
            this.label35.Name = "label35";
            this.label35.Text = "Private key length:";
            // 
            // advUserCertKeyLCB
            // 
            this.advUserCertKeyLCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advUserCertKeyLCB.FormattingEnabled = true;
            this.advUserCertKeyLCB.Location = new System.Drawing.Point(140, 130);
            this.advUserCertKeyLCB.Name = "advUserCertKeyLCB";
            this.advUserCertKeyLCB.Size = new System.Drawing.Size(300, 21);
            this.advUserCertKeyLCB.TabIndex = 6;
            // 
            // userCertFormatCB
            // 
            this.userCertFormatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userCertFormatCB.FormattingEnabled = true;
            this.userCertFormatCB.Location = new System.Drawing.Point(146, 190);
            this.userCertFormatCB.Name = "userCertFormatCB";
            this.userCertFormatCB.Size = new System.Drawing.Size(120, 21);
            this.userCertFormatCB.TabIndex = 0;
            this.userCertFormatCB.Visible = false;
            // 
            // imCAPanel
            // 
            this.imCAPanel.Controls.Add(this.imCAGB);
            this.imCAPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imCAPanel.Location = new System.Drawing.Point(0, 0);
            this.imCAPanel.Name = "imCAPanel";
            this.imCAPanel.Size = new System.Drawing.Size(576, 636);
            this.imCAPanel.Visible = false;
            // 
            // imCAGB
            // 
            this.imCAGB.Controls.Add(this.label32);
            this.imCAGB.Controls.Add(this.imCATB);
            this.imCAGB.Controls.Add(this.imCABrowseB);
            this.imCAGB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.imCAGB.Location = new System.Drawing.Point(6, 6);
            this.imCAGB.Name = "imCAGB";
            this.imCAGB.Size = new System.Drawing.Size(560, 60);
            this.imCAGB.TabStop = false;
            this.imCAGB.Text = "Intermediate CA certificate";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 25);
            this.label32.Name = "label32";
            this.label32.Text = "Certificate file:";
            // 
            // imCATB
            // 
            this.imCATB.Location = new System.Drawing.Point(140, 22);
            this.imCATB.Name = "imCATB";
            this.imCATB.Size = new System.Drawing.Size(300, 20);
            this.imCATB.TabIndex = 0;
            // 
            // imCABrowseB
            // 
            this.imCABrowseB.Location = new System.Drawing.Point(446, 20);
            this.imCABrowseB.Name = "imCABrowseB";
            this.imCABrowseB.Size = new System.Drawing.Size(75, 23);
            this.imCABrowseB.TabIndex = 1;
            this.imCABrowseB.Text = "Browse...";
            this.imCABrowseB.UseVisualStyleBackColor = true;
            this.imCABrowseB.Click += new System.EventHandler(this.imCABrowseB_Click);
            // 
            // VPNPolicyToolGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 660);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.myWizardPanel);
            this.Controls.Add(this.myAdvancedPanelContainer);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(816, 699);
            this.Name = "VPNPolicyToolGUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VPN Policy Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VPNPolicyToolGUI_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEDPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKENATKA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKERekey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEProLKNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIKEProLSNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecHLAddNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecHLUseNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecSLAddNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecSLUseNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advIPsecRepWinNUD)).EndInit();
            this.imCAGB.ResumeLayout(false);
            this.imCAGB.PerformLayout();
            this.imCAPanel.ResumeLayout(false);
            this.imCAPanel.PerformLayout();
            this.advUserCertGB.ResumeLayout(false);
            this.advUserCertGB.PerformLayout();
            this.userCertPanel.ResumeLayout(false);
            this.userCertPanel.PerformLayout();
            this.advCACertGB.ResumeLayout(false);
            this.advCACertGB.PerformLayout();
            this.caCertPanel.ResumeLayout(false);
            this.caCertPanel.PerformLayout();
            this.ipsecSelectorGB.ResumeLayout(false);
            this.ipsecSelectorGB.PerformLayout();
            this.ipsecSelectorPanel.ResumeLayout(false);
            this.ipsecSelectorPanel.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ipsecSAGB.ResumeLayout(false);
            this.ipsecSAGB.PerformLayout();
            this.ipsecSAPanel.ResumeLayout(false);
            this.ipsecSAPanel.PerformLayout();
            this.ikeProposalGB.ResumeLayout(false);
            this.ikeProposalGB.PerformLayout();
            this.ikeProposalPanel.ResumeLayout(false);
            this.ikeProposalPanel.PerformLayout();
            this.advCRACKGB.ResumeLayout(false);
            this.advCRACKGB.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.advPSKGB.ResumeLayout(false);
            this.advPSKGB.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.advIKEv2GB.ResumeLayout(false);
            this.advIKEv2GB.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.advIKEv1GB.ResumeLayout(false);
            this.advIKEv1GB.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ikeParametersGB.ResumeLayout(false);
            this.ikeParametersGB.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.advIKETabControl.ResumeLayout(false);
            this.ikePanel.ResumeLayout(false);
            this.ikePanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.wizPKCS12GB.ResumeLayout(false);
            this.wizPKCS12GB.PerformLayout();
            this.wizUserCertGB.ResumeLayout(false);
            this.wizUserCertGB.PerformLayout();
            this.wizCAGB.ResumeLayout(false);
            this.wizCAGB.PerformLayout();
            this.wizCRACKGB.ResumeLayout(false);
            this.wizCRACKGB.PerformLayout();
            this.wizPSKGB.ResumeLayout(false);
            this.wizPSKGB.PerformLayout();
            this.wizIKEGB.ResumeLayout(false);
            this.wizIKEGB.PerformLayout();
            this.removeIMCA.ResumeLayout(false);
            this.removeCAcertificate.ResumeLayout(false);
            this.removeIPsecSelector.ResumeLayout(false);
            this.advIPsecSAMenu.ResumeLayout(false);
            this.advIKEProposalMenu.ResumeLayout(false);
            this.addIMCA.ResumeLayout(false);
            this.addCACert.ResumeLayout(false);
            this.addIPsecSelector.ResumeLayout(false);
            this.addIPsecSA.ResumeLayout(false);
            this.addIKEProposal.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.myAdvancedPanelContainer.Panel1.ResumeLayout(false);
            this.myAdvancedPanelContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myAdvancedPanelContainer)).EndInit();
            this.myAdvancedPanelContainer.ResumeLayout(false);
            this.myWizardPanel.ResumeLayout(false);
            this.myWizardPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
