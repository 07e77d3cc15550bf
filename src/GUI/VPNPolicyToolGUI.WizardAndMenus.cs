/*
 * Moves VPN policy values between the wizard view, the info panel and a PolicyManager, and also
 * runs the menus, tooltips and file drag and drop of the main form. Reading goes through
 * GetParameter and GetParameters, and writing goes through ParameterModified. UpdateWizardView
 * fills the wizard while myUpdateOngoing is set, then UpdateWizardIKEChoices refills the mode and
 * authentication lists. After that, EnableWizardGroups and EnableAdvancedViewAndGenerateButton
 * decide which controls can be used. StoreWizardParams writes the wizard back before the advanced
 * view opens or a policy is generated. Loading, dropping and clearing reset
 * myPolicyLoadedFromTemplate, myPreviousNodeType and myTreeViewCreated and then call UpdateView.
 */
namespace VPNPolicyTool.GUI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using global::VPNPolicyTool.Engine;
    public partial class VPNPolicyToolGUI : Form {
        /// The policy info.
        private void UpdateInfoPanel() {
            // Each value is read at index 0. The policy name uses an empty key, while the info
            // values are keyed by their INFO_ constants.
            advPolicyNameTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.POLICY_NAME, "", 0);
            policyVersionTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.INFO, CommonDefinition.INFO_POLICYVERSION, 0);
            policyDescriptionTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.INFO, CommonDefinition.INFO_POLICYDESCRIPTION, 0);
            policyIssuerTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.INFO, CommonDefinition.INFO_POLICYISSUER, 0);
            policyContactTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.INFO, CommonDefinition.INFO_POLICYCONTACT, 0);
        }
        /// <summary>
        /// Mirrors UpdateInfoPanel: each box's text goes back under the same type and key, as a
        /// one-element array.
        /// </summary>
        private void StoreInfoData() {
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.POLICY_NAME, 
                "", 0, new string[] { advPolicyNameTB.Text });
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.INFO, 
                CommonDefinition.INFO_POLICYVERSION, 0, new string[] { policyVersionTB.Text });
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.INFO, 
                CommonDefinition.INFO_POLICYDESCRIPTION, 0, new string[] { policyDescriptionTB.Text });
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.INFO,
                CommonDefinition.INFO_POLICYISSUER, 0, new string[] { policyIssuerTB.Text });
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.INFO,
                CommonDefinition.INFO_POLICYCONTACT, 0, new string[] { policyContactTB.Text });
        }
        /// <summary>
        /// Writes the name on every keystroke, so the policy name follows this box without waiting
        /// for StoreInfoData, which writes it once more.
        /// </summary>
        private void advPolicyNameTB_TextChanged(object sender, EventArgs e) {
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.POLICY_NAME, 
                "", 0, new string[] { advPolicyNameTB.Text });
        }

        // Constructor
        public VPNPolicyToolGUI() {
            // The flags start cleared: no advanced tree has been built and nothing came from a
            // loaded policy, so the first store will apply default parameters.
            myTreeViewCreated = false;
            myPolicyLoadedFromTemplate = false;
            // The manager must exist before UpdateWizardView reads every wizard value from it.
            // InitializeComponent must run before SetupToolTip and UpdateWizardView, because both
            // use the controls it creates.
            myPolicyManager = new PolicyManager();
            InitializeComponent();
            SetupToolTip();
            UpdateWizardView();
        }
        // Configure tool tip
        private void SetupToolTip() {
            // Delays are in milliseconds: a tip stays up to 30000 ms (30 s), and appears or
            // reappears after 1000 ms (1 s).
            myToolTip = new ToolTip();
            myToolTip.AutoPopDelay = 30000;
            myToolTip.InitialDelay = 1000;
            myToolTip.ReshowDelay = 1000;
            myToolTip.ShowAlways = true;
            myToolTip.IsBalloon = true;
            myToolTip.UseAnimation = true;
            myToolTip.UseFading = true;

            // wizard view
            // vpn address - ip/fqdn
            myToolTip.SetToolTip(wizGWAddressTB, ToolTipStrings.vpnGWAddress);
            // ike auth method
            myToolTip.SetToolTip(wizIKEAuthMethCB, ToolTipStrings.ikeAuthMethod);
            // IDi type
            myToolTip.SetToolTip(wizIKEIDTypeCB, ToolTipStrings.ikeIDType);
            // IDr type
            myToolTip.SetToolTip(wizIKERemIDTypeCB, ToolTipStrings.ikeRemIDType);
            // IDi EAP realm
            myToolTip.SetToolTip(wizIKEEAPRealmTB, ToolTipStrings.ikeEAPPre);

            // CA cert format
            myToolTip.SetToolTip(wizCAFormatCB, ToolTipStrings.caBinFormat + "\n"
                    + ToolTipStrings.caNameFormat + "\n" + ToolTipStrings.caKEYIDFormat + "\n"
                    + ToolTipStrings.caAPPLUIDFormat);
            // User cert
            myToolTip.SetToolTip(wizUserCertTB, ToolTipStrings.userCertPath);
            // User cert key file
            myToolTip.SetToolTip(wizUserCertKeyTB, ToolTipStrings.privateKeyPath);
            // Domain name
            myToolTip.SetToolTip(wizUserCertDNTB, ToolTipStrings.userCertDNSuffix);
            // RFC822 name
            myToolTip.SetToolTip(wizUserCertRFC822TB, ToolTipStrings.userCertRFC822);
            // User cert key length
            myToolTip.SetToolTip(wizUserCertKeyLengthCB, ToolTipStrings.privateKeyLenght);
            // PKCS12 file
            myToolTip.SetToolTip(wizPKCS12File, ToolTipStrings.pkcs12);
            // CMD file
            myToolTip.SetToolTip(wizPKCSVPCFileTB, ToolTipStrings.cmdFile);

            // generate policy
            myToolTip.SetToolTip(generatePolicyButton, ToolTipStrings.generatePolicy);

            // advanced view

            // IPsec
            // hash algorithm
            myToolTip.SetToolTip(advIPsecSAAuthAlgCB, ToolTipStrings.ipsecHashAlg);
            // encryption algorithm
            myToolTip.SetToolTip(advIPsecSAEncAlgCB, ToolTipStrings.ipsecEncAlg);
            // perfect forward secrecy
            myToolTip.SetToolTip(advIPsecPFSTrueRB, ToolTipStrings.ipsecSAPFS);
            // Both PFS radio buttons get the same text, so the tip shows over either choice.
            myToolTip.SetToolTip(advIPsecPFSFalseRB, ToolTipStrings.ipsecSAPFS);
            // hard lifetime of IPsec SA
            myToolTip.SetToolTip(advIPsecHLAddNUD, ToolTipStrings.ipsecHL + "\n" 
                + ToolTipStrings.ipsecAdd);
            // Each lifetime box gets the shared lifetime text plus its own line. "\n" puts the two
            // parts on separate lines of the balloon.
            myToolTip.SetToolTip(advIPsecHLUseNUD, ToolTipStrings.ipsecHL + "\n"
                + ToolTipStrings.ipsecUse);
            // soft lifetime of IPsec SA
            myToolTip.SetToolTip(advIPsecSLAddNUD, ToolTipStrings.ipsecSL + "\n" 
                + ToolTipStrings.ipsecAdd);
            // The soft lifetime boxes follow the same pattern as the hard ones: shared text, then
            // an add or use line.
            myToolTip.SetToolTip(advIPsecSLUseNUD, ToolTipStrings.ipsecSL + "\n" 
                + ToolTipStrings.ipsecUse);
            // replay window
            myToolTip.SetToolTip(advIPsecRepWinNUD, ToolTipStrings.ipsecRepWin);
            // selector - policy
            myToolTip.SetToolTip(advIPsecSrcAddrCB, ToolTipStrings.ipsecSrc);
            // The local and remote port boxes each get their own text.
            myToolTip.SetToolTip(advIPsecLocPortCB, ToolTipStrings.ipsecLoc);
            myToolTip.SetToolTip(advIPsecRemPortCB, ToolTipStrings.ipsecRem);
            // The protocol combo gets its own tip.
            myToolTip.SetToolTip(advIPsecProtocolCB, ToolTipStrings.ipsecPro);
            // The selector type tip lists every selector kind, one per line, so the user can
            // compare them in one place.
            myToolTip.SetToolTip(advIPsecSelTypeCB, ToolTipStrings.selectorInbound + "\n"
                + ToolTipStrings.selectorOutbound + "\n" + ToolTipStrings.selectorProtocol + "\n"
                + ToolTipStrings.selectorRemote + "\n" + ToolTipStrings.selectorLocal + "\n"
                + ToolTipStrings.selectorPort + "\n" + ToolTipStrings.selectorSelfDef);
            // Address, netmask and manual selector boxes each get one line of help.
            myToolTip.SetToolTip(advIPsecSelAddrTB, ToolTipStrings.selectorAddress);
            myToolTip.SetToolTip(advIPsecSelNetmaskTB, ToolTipStrings.selectorMask);
            myToolTip.SetToolTip(advIPsecSelTB, ToolTipStrings.selectorManual);
            // The SA selector combo gets its own tip.
            myToolTip.SetToolTip(advIPsecSelSACB, ToolTipStrings.selectorSA);

            // IKE Parameters
            // Addresse of VPN Gateway
            myToolTip.SetToolTip(advIKEAddressTB, ToolTipStrings.vpnGWAddress);
            // IDi type
            myToolTip.SetToolTip(advIKEIDTypeCB, ToolTipStrings.ikeIDType);
            // domain name system
            myToolTip.SetToolTip(advIKEDNSAddrTB, ToolTipStrings.ikeDNS);
            // send notfication
            myToolTip.SetToolTip(advIKESendNotCB, ToolTipStrings.ikeSendNotification);
            // send cert
            myToolTip.SetToolTip(advIKESendCertCB, ToolTipStrings.ikeSendCert);
            // use commit bit
            myToolTip.SetToolTip(advIKEUseCommitCB, ToolTipStrings.ikeUseCommit);
            // use initial contact
            myToolTip.SetToolTip(advIKEInitConCB, ToolTipStrings.ikeInitContact);
            // use internal IP address
            myToolTip.SetToolTip(advIKEIntAddrCB, ToolTipStrings.ikeUseIntAddr);
            // use NAT
            myToolTip.SetToolTip(advIKEUseNATCB, ToolTipStrings.ikeUseNat);
            // ESP UDP Port
            myToolTip.SetToolTip(advIKEESPUDPTB, ToolTipStrings.ikeEspUdpPort);
            // use xauth
            myToolTip.SetToolTip(advIKEXAUTHCB, ToolTipStrings.ikeUseXAuth);
            // IPsec expiretion
            myToolTip.SetToolTip(advIKEIPsecExpCB, ToolTipStrings.ikeIPsecExpire);
            // use mode configuration
            myToolTip.SetToolTip(advIKEMODECFGCB, ToolTipStrings.ikeUseMode);
            // use dpd
            myToolTip.SetToolTip(advIKEDPD, ToolTipStrings.ikeDPD);
            //NAT-KA
            myToolTip.SetToolTip(advIKENATKA, ToolTipStrings.ikeNATKA);
            // Lifetime stand by
            myToolTip.SetToolTip(advIKERekey, ToolTipStrings.ikeRekey);
            // IDi EAP realm
            myToolTip.SetToolTip(advIKEEAPRealmTB, ToolTipStrings.ikeEAPRealm);
            // IDi EAP prefix
            myToolTip.SetToolTip(advIKEEAPPrefixTB, ToolTipStrings.ikeEAPPre);
            // IDi EAP username
            myToolTip.SetToolTip(advIKEEAPUserNameTB, ToolTipStrings.ikeEAPUser);
            // arguments for hiding ike identity
            myToolTip.SetToolTip(advIKESkipRemIDCB, ToolTipStrings.ikeEAPHideID);
            // responder lifetime
            myToolTip.SetToolTip(advIKEResponderLTCB, ToolTipStrings.ikeRespLifetime);
            // replay status
            myToolTip.SetToolTip(advIKEReplayStatusCB, ToolTipStrings.ikeRepStatus);
            // certificate store
            myToolTip.SetToolTip(advIKECertStoreCB, ToolTipStrings.ikeCertStore);

            // IKE Proposal
            // PFS
            myToolTip.SetToolTip(advIKEPFSCB, ToolTipStrings.ikePFS);
            // IDr type
            myToolTip.SetToolTip(advIKERemIDTypeCB, ToolTipStrings.ikeRemIDType);
            // encyption algorithm 
            myToolTip.SetToolTip(advIKEProEncAlgCB, ToolTipStrings.ikeEncAlg);
            // hash algorith
            myToolTip.SetToolTip(advIKEProHashAlgCB, ToolTipStrings.ikeHashAlg);
            // OAKLEY group
            myToolTip.SetToolTip(advIKEProOAKLEYGroupCB, ToolTipStrings.ikeOakley);
            // psedo random func
            myToolTip.SetToolTip(advIKEProPRFCB, ToolTipStrings.ikePRF);
            // phase1 lifetime
            myToolTip.SetToolTip(advIKEProLKNUD, ToolTipStrings.ikeProLifetime);
            // Both phase-1 lifetime boxes share one text.
            myToolTip.SetToolTip(advIKEProLSNUD, ToolTipStrings.ikeProLifetime);

            // Authentication
            // User cert
            myToolTip.SetToolTip(advUserCertTB, ToolTipStrings.userCertPath);
            // Private key
            myToolTip.SetToolTip(advUserCertPrivKeyTB, ToolTipStrings.privateKeyPath);
            // User cert DN
            myToolTip.SetToolTip(advUserCertDNTB, ToolTipStrings.userCertDNSuffix);
            // User cert RFC822 name
            myToolTip.SetToolTip(advUserCertRFC822TB, ToolTipStrings.userCertRFC822);
            // User cert key length
            myToolTip.SetToolTip(advUserCertKeyLCB, ToolTipStrings.privateKeyLenght);
            // CA format
            myToolTip.SetToolTip(advCACertFormatCB, ToolTipStrings.caBinFormat + "\n"
                    + ToolTipStrings.caNameFormat + "\n" + ToolTipStrings.caKEYIDFormat + "\n"
                    + ToolTipStrings.caAPPLUIDFormat);
        }

        /**
        * Advanced view
        **/
        private void advancedViewTSMI_Click(object sender, EventArgs e) {
            // Stores the wizard first, so the advanced view is built from what the user typed.
            // Then the menus flip so that only the wizard view can be chosen.
            StoreWizardParams();
            CreateAdvancedView();
            // The wizard item is enabled here, since EnableAdvancedViewAndGenerateButton turns it
            // off while the wizard is shown.
            wizardViewTSMI.Enabled = true;
            advancedViewTSMI.Enabled = false;
        }

        /**
        * Close program
        **/
        private void VPNPolicyToolGUI_FormClosing(object sender, FormClosingEventArgs e) {
            // Every close asks first, and Cancel sets e.Cancel to keep the form open.
            // Application.Exit raises FormClosing on open forms, so the Exit menu goes through
            // this prompt as well.
            var closeProgram = MessageBox.Show(CommonDefinition.GUI_CLOSE_WITHOUT_SAVING, 
                CommonDefinition.GUI_CLOSE_PROGRAM, MessageBoxButtons.OKCancel);
            if (closeProgram == DialogResult.Cancel) {
                e.Cancel = true;
            }
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            // Exit leaves the question to the FormClosing handler above.
            Application.Exit();
        }

        /**
         * Wizard view
         **/
        private void wizardViewTSMI_Click(object sender, EventArgs e) {
            // Saves the advanced page last shown (myPreviousNodeType) before the panels swap, so
            // edits there reach the policy that the wizard then reads back.
            StoreAdvancedData(myPreviousNodeType);
            Controls.Remove(myAdvancedPanelContainer);
            myAdvancedPanelContainer.Visible = false;
            myWizardPanel.Visible = true;
            Controls.Add(myWizardPanel);
            // The panel is laid out again after it is re-added, before its values are refreshed.
            myWizardPanel.ResumeLayout(false);
            myWizardPanel.PerformLayout();
            // Refills the wizard from the policy, so it shows what the advanced view changed.
            UpdateWizardView();
            // Loading is offered again in the wizard.
            loadToolStripMenuItem.Enabled = true;
            // Recomputes whether the generate and advanced view controls can be used. This call
            // also leaves the wizard item off, which the next line confirms.
            EnableAdvancedViewAndGenerateButton();
            wizardViewTSMI.Enabled = false;
        }

        /// <summary>
        /// Refreshes whichever view is visible. The advanced view is refreshed starting from its
        /// Root node.
        /// </summary>
        private void UpdateView() {
            if (myWizardPanel.Visible) {
                UpdateWizardView();
            }
            else {
                UpdateAdvancedView(CommonDefinition.NodeType.Root);
            }
        }

        /// <summary>
        /// All four controls start disabled, and each check below returns early to leave them so.
        /// Only when every check passes are the advanced view item, the button and the generate
        /// menu enabled. The wizard view item is never turned back on here.
        /// </summary>
        private void EnableAdvancedViewAndGenerateButton() {
            wizardViewTSMI.Enabled = false;
            advancedViewTSMI.Enabled = false;
            generatePolicyButton.Enabled = false;
            generateVPNPolicyTSMI.Enabled = false;
            // disable advanced view and generate button
            // policy name
            if (wizPolicyNameTB.Text.Length == 0) {
                // A policy name is always required.
                return;
            }
            // VPN GW
            if (wizGWAddressTB.Text.Length == 0) {
                // A gateway address is always required.
                return;
            }
            // ike auth method
            if (wizIKEAuthMethCB.Text.Length == 0) {
                // An authentication method must be chosen.
                return;
            }

            // The pre-shared key and its format are needed only while the PSK group is enabled,
            // that is, for the pre-shared method.
            if (wizPSKGB.Enabled) {
                if (wizPSKKeyTB.Text.Length == 0 || wizPSKFormatCB.Text.Length == 0) {
                    return;
                }
            }

            // CA data is required only while its box can be used, which EnableWizardGroups ties to
            // the signature and CRACK methods.
            if (wizCADataTB.Enabled && wizCADataTB.Text.Length == 0) {
                    return;
            }

            // IDi type
            if (wizIKEIDTypeCB.Text == CommonDefinition.GUI_IKE_IPV4 
                || wizIKEIDTypeCB.Text == CommonDefinition.GUI_IKE_IPV6 
                || wizIKEIDTypeCB.Text == CommonDefinition.GUI_IKE_VENDOR_SPE) {
                // IPv4, IPv6 and vendor-specific ID types need a value whether or not the policy
                // was loaded.
                if (wizIKEIDValueTB.Text.Length == 0) {
                    return;
                }
            }
            // For a loaded policy, any chosen ID type needs a value, provided its value box is
            // enabled.
            if (wizIKEIDTypeCB.Text != "" && myPolicyLoadedFromTemplate 
                && wizIKEIDValueTB.Enabled && wizIKEIDValueTB.Text.Length == 0) {
                return;
            }

            // IDr type
            if (wizIKERemIDTypeCB.Text != "") {
                // The check looks only at the remote type's text, not at whether the combo is
                // enabled.
                if (wizIKERemIDTB.Text.Length == 0) {
                    return;
                }
            }

            // user cert
            if (wizUserCertGB.Enabled) {
                // Only the first enabled alternative is checked: files, then RFC822 name, subject
                // DN, then key length. With nothing typed, the file boxes are enabled and empty,
                // so this returns. With RFC822 "a@b" typed, the files are disabled, the RFC822 box
                // is enabled and non-empty, and the check passes.
                if (wizUserCertKeyTB.Enabled && wizUserCertTB.Enabled) {
                    if (wizUserCertKeyTB.Text.Length == 0 || wizUserCertTB.Text.Length == 0) {
                        return;
                    }
                }
                else if (wizUserCertRFC822TB.Enabled) {
                    // The RFC822 name is checked only when the file pair is disabled.
                    if (wizUserCertRFC822TB.Text.Length == 0) {
                        return;
                    }
                }
                else if (wizUserCertDNTB.Enabled) {
                    // The subject DN is checked only when the file pair and RFC822 name are
                    // disabled.
                    if (wizUserCertDNTB.Text.Length == 0) {
                        return;
                    }
                }
                else if (wizUserCertKeyLengthCB.Enabled) {
                    // Key length is the last alternative tried.
                    if (wizUserCertKeyLengthCB.Text.Length == 0) {
                        return;
                    }
                }
            }

            // PKCS12 File
            if (wizPKCS12File.Enabled && wizPKCS12File.Text.Length == 0) {
                // A PKCS#12 path is needed while its box is enabled.
                return;
            }

            // Reached only when every check above has passed.
            advancedViewTSMI.Enabled = true;
            generatePolicyButton.Enabled = true;
            generateVPNPolicyTSMI.Enabled = true;
        }

        /// <summary>
        /// Refills a combo box from items. A null array leaves the box untouched. Otherwise the
        /// previous selection is kept when it is still in the new list, else the first item is
        /// selected. For example, with "B" selected, new items {"A","B"} keep B, while {"C"}
        /// selects C. An empty list leaves nothing selected.
        /// </summary>
        private void UpdateComboBox(ComboBox comboBox, string[] items) {
            if(items == null) {
                return;
            }
            // The selection is saved before Clear, because clearing the items drops the selection.
            object selectedItem = comboBox.SelectedItem;
            comboBox.Items.Clear();
            for (int i = 0; i < items.Length; i++) {
                comboBox.Items.Add(items[i]);
            }
            // Contains compares with Equals, so a string item is found again by value.
            if (selectedItem != null && comboBox.Items.Contains(selectedItem)) {
                comboBox.SelectedItem = selectedItem;
                return;
            }
            // Falls back to the first item only when there is one.
            if (items.Length > 0) {
                comboBox.SelectedItem = items[0];
            }
        }

        /// <summary>
        /// The button and the menu item share GenerateVPNPolicy.
        /// </summary>
        private void generatePolicyButton_Click(object sender, EventArgs e) {
            GenerateVPNPolicy();
        }
        private void generateVPNPolicyToolStripMenuItem_Click(object sender, EventArgs e) {
            GenerateVPNPolicy();
        }

        /// <summary>
        /// Stores the visible view first, so unsaved edits on the current page or wizard are part
        /// of the generated policy.
        /// </summary>
        private void GenerateVPNPolicy() {
            if (myWizardPanel.Visible) {
                StoreWizardParams();
            }
            else {
                StoreAdvancedData(myPreviousNodeType);
            }
            // Generation runs on the manager's policy as just stored.
            myPolicyManager.GenerateVPNPolicy();
        }

        /// <summary>
        /// Asks before replacing data only when DataInserted finds a wizard name or gateway.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e) {
            if (DataInserted()) {
                var load = MessageBox.Show(CommonDefinition.GUI_LOAD_TEMPLATE_DIALOG, 
                    CommonDefinition.GUI_LOAD_TEMPLATE, MessageBoxButtons.OKCancel);
                if (load == DialogResult.Cancel) {
                    return;
                }
            }
            // Loading without a path. On success, the policy is marked as loaded, so
            // StoreWizardParams skips defaults. The advanced tree is marked for rebuilding, the
            // node goes back to Root, and the visible view is refreshed. On false, nothing
            // changes.
            if(myPolicyManager.loadVPNPolicy()) {
                myPolicyLoadedFromTemplate = true;
                myPreviousNodeType = CommonDefinition.NodeType.Root;
                myTreeViewCreated = false;
                UpdateView();
            }
        }

        /// <summary>
        /// Asks as Load does, then starts a new, empty policy and shows it.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
            // The prompt is shown every time, whether or not DataInserted would report data.
            var clear = MessageBox.Show(CommonDefinition.GUI_CLEAR_ALL_DIALOG, 
                CommonDefinition.GUI_CLEAR_ALL, MessageBoxButtons.OKCancel);
            if (clear == DialogResult.Cancel) {
                return;
            }
            // Starts a fresh policy in the manager before the flags are reset.
            myPolicyManager.CreateNewPolicy();
            // A cleared policy is not a loaded one, so the next wizard store applies default
            // parameters again.
            myPolicyLoadedFromTemplate = false;
            myPreviousNodeType = CommonDefinition.NodeType.Root;
            myTreeViewCreated = false;
            // Refreshes the visible view from the new, empty policy.
            UpdateView();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            // Name and version come from the application's assembly attributes.
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion);
        }

        /// <summary>
        /// Fills the wizard from the policy. myUpdateOngoing keeps the wizard handlers from acting
        /// on the values while they are filled in.
        /// </summary>
        private void UpdateWizardView() {
            myUpdateOngoing = true;
            wizPolicyNameTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.POLICY_NAME, "", 0);
            wizGWAddressTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_ADDR, 0);
            // Each list is filled before its stored value is selected, so the value can be picked
            // from the new items. UpdateComboBox may already have chosen the first item.
            UpdateComboBox(wizIKEIDTypeCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IKE_ID_TYPES));
            wizIKEIDTypeCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_ID_TYPE, 0);
            // The ID value box always reads IKE_FQDN, whatever ID type is chosen.
            wizIKEIDValueTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_FQDN, 0);
            wizIKEEAPRealmTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_EAP_REALM_PREFIX, 0);
            UpdateComboBox(wizPSKFormatCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IKE_PRESHARED_FORMAT));
            // The PSK format list is filled, then the stored format is selected.
            wizPSKFormatCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_PRESHARED_FORMAT, 0);
            wizPSKKeyTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_PRESHARED_KEY, 0);
            wizCRACKUserTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_USERNAME, 0);
            wizCRACKPwTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_PASSWORD, 0);
            UpdateComboBox(wizCAFormatCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.CA_CERT));
            // The CA format and its path come from the CA_CERT parameters.
            wizCAFormatCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.CA_CERT, CommonDefinition.CA_FORMAT, 0);
            wizCADataTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.CA_CERT, CommonDefinition.CA_CERT_PATH, 0);
            wizUserCertTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_PATH, 0);
            wizUserCertKeyTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_PATH, 0);
            wizUserCertRFC822TB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_RFC822NAME, 0);
            wizUserCertDNTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_SUBJ_DN, 0);
            UpdateComboBox(wizUserCertKeyLengthCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.PRIVATE_KEY_LENGTH));
            // The key length list comes from PRIVATE_KEY_LENGTH and the chosen length from
            // USER_CERT.
            wizUserCertKeyLengthCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_LENGTH, 0);
            // The PKCS#12 and VPC paths use empty keys.
            wizPKCS12File.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.PKCS, "", 0);
            wizPKCSVPCFileTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.VPC, "", 0);
            // The guard is cleared before UpdateWizardIKEChoices, which sets and clears it again
            // itself.
            myUpdateOngoing = false;
            // The dependent lists and the enable logic run after all plain fields hold their new
            // values.
            UpdateWizardIKEChoices();
        }

        /// <summary>
        /// Refills the IKE mode and authentication method lists, each of which hangs on the
        /// other's value in the policy, and the remote ID, which only IKEv2 keeps.
        /// </summary>
        private void UpdateWizardIKEChoices() {
            // Setting the selections below raises SelectedIndexChanged. The guard stops those
            // handlers from writing back and calling this method again.
            myUpdateOngoing = true;
            // The mode list is filled first, then the method list, which is read after the mode
            // already stored in the policy.
            UpdateComboBox(wizIKEModeCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IKE_MODE));
            wizIKEModeCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE_MODE, "", 0);
            UpdateComboBox(wizIKEAuthMethCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IKE_AUTH_METH));
            wizIKEAuthMethCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE_AUTH_METH, "", 0);
            UpdateComboBox(wizIKERemIDTypeCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.IKE_REM_ID_TYPES));
            // The remote ID type and value are read from the IKE parameters.
            wizIKERemIDTypeCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID_TYPE, 0);
            wizIKERemIDTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID, 0);
            myUpdateOngoing = false;
            // Runs after the guard is cleared. Groups are enabled from the Text values just set,
            // and the generate check then sees those enabled states.
            EnableWizardGroups();
            EnableAdvancedViewAndGenerateButton();
        }

        /// <summary>
        /// Enables the groups that the authentication method uses. The PKCS#12 file and the user
        /// certificate fields are the two ways to give the own certificate, so while one holds a
        /// value the other is disabled; within the user certificate, the files, the RFC822 name
        /// and the subject DN exclude each other as in the advanced view.
        /// </summary>
        private void EnableWizardGroups() {
            string authMethod = wizIKEAuthMethCB.Text;
            // Signatures means RSA or DSS, which are the methods that use certificates.
            bool signatures = authMethod == CommonDefinition.IKE_RSA_SIGNATURES || authMethod == CommonDefinition.IKE_DSS_SIGNATURES;
            wizPSKGB.Enabled = authMethod == CommonDefinition.IKE_PRE_SHARED;
            wizCRACKGB.Enabled = authMethod == CommonDefinition.IKE_CRACK;
            // The CA group serves both signature methods and CRACK.
            wizCAGB.Enabled = signatures || wizCRACKGB.Enabled;
            wizIKEEAPRealmTB.Enabled = authMethod == CommonDefinition.GUI_EAP_AKA || authMethod == CommonDefinition.GUI_EAP_SIM;
            // The remote ID is used only for the IKEv2 main mode.
            wizIKERemIDTypeCB.Enabled = wizIKEModeCB.Text == CommonDefinition.GUI_IKEV2_MAIN;
            // The remote ID value opens once a remote ID type is chosen.
            wizIKERemIDTB.Enabled = wizIKERemIDTypeCB.Enabled && wizIKERemIDTypeCB.Text.Length > 0;
            // The own ID value opens once an ID type is chosen.
            wizIKEIDValueTB.Enabled = wizIKEIDTypeCB.Text.Length > 0;

            // Joining two strings and testing the length is true when either is non-empty.
            // certFiles means a cert or key path is given; certNames means an RFC822 name or DN is
            // given.
            bool certFiles = (wizUserCertTB.Text + wizUserCertKeyTB.Text).Length > 0;
            bool certNames = (wizUserCertRFC822TB.Text + wizUserCertDNTB.Text).Length > 0;
            // Any PKCS#12 path disables the user certificate group.
            wizUserCertGB.Enabled = signatures && wizPKCS12File.Text.Length == 0;
            // Example: RSA with no PKCS#12 path and cert path "a.cer". The user group is enabled
            // and certFiles is true, so PKCS#12 is disabled. Clearing the path enables it again.
            wizPKCS12GB.Enabled = signatures && !(wizUserCertGB.Enabled && (certFiles || certNames));
            // Chained assignments enable each file box together with its browse button.
            wizUserCertTB.Enabled = wizUserCertBrowseB.Enabled = !certNames;
            wizUserCertKeyTB.Enabled = wizUserCertKeyBrowseB.Enabled = !certNames;
            // The RFC822 name and DN shut each other out, and both close once a file is given.
            wizUserCertRFC822TB.Enabled = !certFiles && wizUserCertDNTB.Text.Length == 0;
            wizUserCertDNTB.Enabled = !certFiles && wizUserCertRFC822TB.Text.Length == 0;
            // Key length is offered only when no certificate files are given.
            wizUserCertKeyLengthCB.Enabled = !certFiles;
        }

        /// <summary>
        /// Writes the wizard to the policy. The name and the gateway go first, since the default SA
        /// is named after the policy and its remote selector takes the gateway; the mode and the
        /// authentication method go before the method's own values, which a change of method
        /// removes. Disabled fields are not stored.
        /// </summary>
        private void StoreWizardParams() {
            // The name, mode and method are written whatever their Enabled state. The other fields
            // go through StoreWizardParameter.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.POLICY_NAME, "", 0, wizPolicyNameTB.Text);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_ADDR, wizGWAddressTB);
            // The mode and method are stored before the fields that depend on them, as the summary
            // above explains.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE_MODE, "", 0, wizIKEModeCB.Text);
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE_AUTH_METH, "", 0, wizIKEAuthMethCB.Text);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_ID_TYPE, wizIKEIDTypeCB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_FQDN, wizIKEIDValueTB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID_TYPE, wizIKERemIDTypeCB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID, wizIKERemIDTB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_EAP_REALM_PREFIX, wizIKEEAPRealmTB);
            // With the PSK group enabled, the fixed keys value is written before the format and
            // key.
            if (wizPSKGB.Enabled) {
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_PRESHARED_KEYS, 0, CommonDefinition.IKE_PRESHARED_KEYS_VALUE);
            }
            // The format and key sit in the PSK group. While the group is disabled their Enabled
            // is false, so they are skipped.
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_PRESHARED_FORMAT, wizPSKFormatCB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_PRESHARED_KEY, wizPSKKeyTB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_USERNAME, wizCRACKUserTB);
            StoreWizardParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_PASSWORD, wizCRACKPwTB);
            // The CA format and path are stored in one call, as two values.
            if (wizCAGB.Enabled) {
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.CA_CERT, "", 0, wizCAFormatCB.Text, wizCADataTB.Text);
            }
            // The PKCS#12 path goes before the user certificate, which is not converted while it
            // is set; the certificate and key inside the PKCS#12 file get the default names.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.PKCS, "", 0, wizPKCS12GB.Enabled ? wizPKCS12File.Text : "");
            // With the PKCS#12 group disabled, both paths are stored as empty, which clears any
            // earlier value.
            myPolicyManager.ParameterModified(CommonDefinition.ParameterType.VPC, "", 0, wizPKCS12GB.Enabled ? wizPKCSVPCFileTB.Text : "");
            // Default certificate and key names are set only when a PKCS#12 path is actually
            // given.
            if (wizPKCS12GB.Enabled && wizPKCS12File.Text.Length > 0) {
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_DATA, 0, CommonDefinition.USER_CERT_DEFAULT_NAME);
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_DATA, 0, CommonDefinition.PRIVATE_KEY_DEFAULT_NAME);
            }
            // With a PKCS#12 path, the user certificate group is disabled. These calls are then
            // skipped, and the default names from above stay.
            StoreWizardParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_DATA, wizUserCertTB);
            StoreWizardParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_DATA, wizUserCertKeyTB);
            StoreWizardParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_RFC822NAME, wizUserCertRFC822TB);
            StoreWizardParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_SUBJ_DN, wizUserCertDNTB);
            StoreWizardParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_LENGTH, wizUserCertKeyLengthCB);
            // A loaded policy has its own SAs and selectors.
            if (!myPolicyLoadedFromTemplate) {
                // Defaults are applied last, after the name, gateway and all other values are in
                // the policy.
                myPolicyManager.SetDefaultParameters();
            }
        }

        /// <summary>
        /// Control.Enabled is also false when a parent group box is disabled. A field in a disabled
        /// group is not written and keeps its earlier policy value.
        /// </summary>
        private void StoreWizardParameter(CommonDefinition.ParameterType paramType, string name, Control field) {
            if (field.Enabled) {
                myPolicyManager.ParameterModified(paramType, name, 0, field.Text);
            }
        }

        /// <summary>
        /// The mode and the authentication method go to the policy at once, since each list hangs
        /// on the other's value there.
        /// </summary>
        private void wizIKEModeCB_SelectedIndexChanged(object sender, EventArgs e) {
            // The guard keeps this handler out while UpdateWizardIKEChoices sets the selection
            // itself.
            if (!myUpdateOngoing) {
                // The mode is written before the lists are refilled, so the method list is built
                // against the new mode.
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE_MODE, "", 0, wizIKEModeCB.Text);
                UpdateWizardIKEChoices();
            }
        }

        private void wizIKEAuthMethCB_SelectedIndexChanged(object sender, EventArgs e) {
            if (!myUpdateOngoing) {
                // The method is written first, so the mode list and the groups follow the new
                // method.
                myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE_AUTH_METH, "", 0, wizIKEAuthMethCB.Text);
                UpdateWizardIKEChoices();
            }
        }

        /// <summary>
        /// A PKCS#12 file needs a CA certificate: an empty CA gets the default one.
        /// </summary>
        private void wizPKCS12File_TextChanged(object sender, EventArgs e) {
            // Acts only on the user's input, only for a non-empty path, and only when no CA is
            // given. It then sets the CA to the binary format with default data and tells the
            // user.
            if (!myUpdateOngoing && wizPKCS12File.Text.Length > 0 && wizCADataTB.Text.Length == 0) {
                wizCAFormatCB.SelectedItem = CommonDefinition.CA_FORMAT_BIN;
                wizCADataTB.Text = CommonDefinition.CA_DEFAULT_DATA;
                MessageBox.Show(CommonDefinition.GUI_CA_CREATED + "\n" + CommonDefinition.GUI_CA_CREATED_2);
            }
            // The general handler then lets the groups follow the new PKCS#12 value.
            wizField_Changed(sender, e);
        }

        /// <summary>
        /// Any other wizard field: the groups and the generate controls follow its value.
        /// </summary>
        private void wizField_Changed(object sender, EventArgs e) {
            // Skipped during a refill, when the values are not yet complete.
            if (!myUpdateOngoing) {
                EnableWizardGroups();
                EnableAdvancedViewAndGenerateButton();
            }
        }

        /// <summary>
        /// Puts the path of the file chosen in the dialog into the box.
        /// </summary>
        private void BrowseFile(OpenFileDialog dialog, TextBox fileBox) {
            // Cancel leaves the box as it was. Setting Text raises the box's TextChanged as a
            // typed change would.
            if (dialog.ShowDialog() == DialogResult.OK) {
                fileBox.Text = dialog.FileName;
            }
        }

        private void wizCABrowseB_Click(object sender, EventArgs e) {
            // Each browse button fills its own box through BrowseFile.
            BrowseFile(openCAFileDialog, wizCADataTB);
        }

        private void wizUserCertBrowseB_Click(object sender, EventArgs e) {
            BrowseFile(openCertFileDialog, wizUserCertTB);
        }

        private void wizUserCertKeyBrowseB_Click(object sender, EventArgs e) {
            BrowseFile(openKeyFileDialog, wizUserCertKeyTB);
        }

        private void wizPKCSBrowseB_Click(object sender, EventArgs e) {
            BrowseFile(openPKCS12FileDialog, wizPKCS12File);
        }

        private void wizPKCSCmdFileB_Click(object sender, EventArgs e) {
            BrowseFile(openCmdFileDialog, wizPKCSVPCFileTB);
        }

        // drag and drop
        protected void myWizardPanel_DragEnter(object sender, DragEventArgs e) {
            // Brings the window forward when a drag from another window enters.
            Activate();
            // A copy is accepted only for exactly one file whose name ends with the VPN or POL
            // extension. EndsWith compares case-sensitively here. Anything else shows no drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (s != null && s.Length == 1) {
                    if (s[0].EndsWith(CommonDefinition.VPN_FILE) 
                            || s[0].EndsWith(CommonDefinition.POL_FILE)) {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else {
                    e.Effect = DragDropEffects.None;
                }
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        protected void myWizardPanel_DragDrop(object sender, DragEventArgs e) {
            // Asks about replacing data before looking at the dropped file, as the Load menu does.
            if (DataInserted()) {
                var load = MessageBox.Show(CommonDefinition.GUI_LOAD_TEMPLATE_DIALOG, 
                    CommonDefinition.GUI_LOAD_TEMPLATE, MessageBoxButtons.OKCancel);
                if (load == DialogResult.Cancel) {
                    return;
                }
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (s != null && s.Length == 1) {
                    if (s[0].EndsWith(CommonDefinition.VPN_FILE)
                            || s[0].EndsWith(CommonDefinition.POL_FILE)) {
                        // Loads from the dropped path. On success, the same state is reset as for
                        // the Load menu.
                        if (myPolicyManager.loadVPNPolicy(s[0])) {
                            myPolicyLoadedFromTemplate = true;
                            myPreviousNodeType = CommonDefinition.NodeType.Root;
                            myTreeViewCreated = false;
                            UpdateView();
                        }
                    }
                }
            }
        }
        /// Checks if any insert data
        private bool DataInserted() {
            // Only the policy name and gateway count as entered data.
            if(wizPolicyNameTB.Text.Length > 0 || wizGWAddressTB.Text.Length > 0) {
                return true;
            }
            return false;
        }

        protected void wizCAGB_DragEnter(object sender, DragEventArgs e) {
            Activate();
            // Drops are refused while the CA group is disabled.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && wizCAGB.Enabled) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if(s != null && s.Length == 1) {
                    // The CA takes CER, DER or PEM files.
                    if(s[0].EndsWith(CommonDefinition.CER_FILE) || s[0].EndsWith(CommonDefinition.DER_FILE) || s[0].EndsWith(CommonDefinition.PEM_FILE)) {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else {
                    e.Effect = DragDropEffects.None;
                }
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        protected void wizCAGB_DragDrop(object sender, DragEventArgs e) {
            // Checks the group and extension again on drop, since the group may have changed since
            // the drag entered.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && wizCAGB.Enabled) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if(s != null && s.Length == 1) {
                    if(s[0].EndsWith(CommonDefinition.CER_FILE) 
                        || s[0].EndsWith(CommonDefinition.DER_FILE) 
                        || s[0].EndsWith(CommonDefinition.PEM_FILE)) {
                        // The format is set to binary for any of the three extensions, and the
                        // path goes into the CA box.
                        wizCAFormatCB.SelectedItem = CommonDefinition.CA_FORMAT_BIN;
                        wizCADataTB.Text = s[0];
                        return;
                    }
                }
            }
        }
        /**
        * User Certificate Drag and Drop 
        **/
        protected void wizUserCertGB_DragEnter(object sender, DragEventArgs e) {
            // Accepts a drop only while the user certificate group is enabled.
            this.Activate();
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && wizUserCertGB.Enabled) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if(s != null && s.Length == 1) {
                    // Key files are accepted here as well as certificates.
                    if(s[0].EndsWith(CommonDefinition.CER_FILE) 
                            || s[0].EndsWith(CommonDefinition.DER_FILE) 
                            || s[0].EndsWith(CommonDefinition.KEY_FILE) 
                            || s[0].EndsWith(CommonDefinition.PEM_FILE)) {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else {
                    e.Effect = DragDropEffects.None;
                }
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        protected void wizUserCertGB_DragDrop(object sender, DragEventArgs e) {
            // Checks the enabled state again on drop, as the CA handler does.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && wizUserCertGB.Enabled) {
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];
                if(s != null && s.Length == 1) {
                    if(s[0].EndsWith(CommonDefinition.CER_FILE) 
                            || s[0].EndsWith(CommonDefinition.DER_FILE) 
                            || s[0].EndsWith(CommonDefinition.PEM_FILE)) {
                        // A certificate extension fills the certificate box and stops there.
                        wizUserCertTB.Text = s[0];
                        return;
                    }
                    // A KEY_FILE extension fills the key box, so one drop sets only one of the two
                    // boxes.
                    if(s[0].EndsWith(CommonDefinition.KEY_FILE)) {
                        wizUserCertKeyTB.Text = s[0];
                    }
                }
            }
        }
    }
}
