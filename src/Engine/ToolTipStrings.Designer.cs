using System.ComponentModel;

namespace VPNPolicyTool.Engine
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ToolTipStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ToolTipStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VPNPolicyTool.Engine.ToolTipStrings", typeof(ToolTipStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string advancedViewButton {
            get {
                return ResourceManager.GetString("advancedViewButton", resourceCulture);
            }
        }
        
        internal static string caAPPLUIDFormat {
            get {
                return ResourceManager.GetString("caAPPLUIDFormat", resourceCulture);
            }
        }
        
        internal static string caBinFormat {
            get {
                return ResourceManager.GetString("caBinFormat", resourceCulture);
            }
        }
        
        internal static string caKEYIDFormat {
            get {
                return ResourceManager.GetString("caKEYIDFormat", resourceCulture);
            }
        }
        
        internal static string caNameFormat {
            get {
                return ResourceManager.GetString("caNameFormat", resourceCulture);
            }
        }
        
        internal static string clearAllButton {
            get {
                return ResourceManager.GetString("clearAllButton", resourceCulture);
            }
        }
        
        internal static string cmdFile {
            get {
                return ResourceManager.GetString("cmdFile", resourceCulture);
            }
        }
        
        internal static string exitButton {
            get {
                return ResourceManager.GetString("exitButton", resourceCulture);
            }
        }
        
        internal static string generatePolicy {
            get {
                return ResourceManager.GetString("generatePolicy", resourceCulture);
            }
        }
        
        internal static string ikeAuthMethod {
            get {
                return ResourceManager.GetString("ikeAuthMethod", resourceCulture);
            }
        }
        
        internal static string ikeCertStore {
            get {
                return ResourceManager.GetString("ikeCertStore", resourceCulture);
            }
        }
        
        internal static string ikeDNS {
            get {
                return ResourceManager.GetString("ikeDNS", resourceCulture);
            }
        }
        
        internal static string ikeDPD {
            get {
                return ResourceManager.GetString("ikeDPD", resourceCulture);
            }
        }
        
        internal static string ikeEAPHideID {
            get {
                return ResourceManager.GetString("ikeEAPHideID", resourceCulture);
            }
        }
        
        internal static string ikeEAPPre {
            get {
                return ResourceManager.GetString("ikeEAPPre", resourceCulture);
            }
        }
        
        internal static string ikeEAPRealm {
            get {
                return ResourceManager.GetString("ikeEAPRealm", resourceCulture);
            }
        }
        
        internal static string ikeEAPUser {
            get {
                return ResourceManager.GetString("ikeEAPUser", resourceCulture);
            }
        }
        
        internal static string ikeEncAlg {
            get {
                return ResourceManager.GetString("ikeEncAlg", resourceCulture);
            }
        }
        
        internal static string ikeEspUdpPort {
            get {
                return ResourceManager.GetString("ikeEspUdpPort", resourceCulture);
            }
        }
        
        internal static string ikeHashAlg {
            get {
                return ResourceManager.GetString("ikeHashAlg", resourceCulture);
            }
        }
        
        internal static string ikeIDType {
            get {
                return ResourceManager.GetString("ikeIDType", resourceCulture);
            }
        }
        
        internal static string ikeInitContact {
            get {
                return ResourceManager.GetString("ikeInitContact", resourceCulture);
            }
        }
        
        internal static string ikeIPsecExpire {
            get {
                return ResourceManager.GetString("ikeIPsecExpire", resourceCulture);
            }
        }
        
        internal static string ikeNATKA {
            get {
                return ResourceManager.GetString("ikeNATKA", resourceCulture);
            }
        }
        
        internal static string ikeOakley {
            get {
                return ResourceManager.GetString("ikeOakley", resourceCulture);
            }
        }
        
        internal static string ikePFS {
            get {
                return ResourceManager.GetString("ikePFS", resourceCulture);
            }
        }
        
        internal static string ikePRF {
            get {
                return ResourceManager.GetString("ikePRF", resourceCulture);
            }
        }
        
        internal static string ikeProLifetime {
            get {
                return ResourceManager.GetString("ikeProLifetime", resourceCulture);
            }
        }
        
        internal static string ikeRekey {
            get {
                return ResourceManager.GetString("ikeRekey", resourceCulture);
            }
        }
        
        internal static string ikeRemIDType {
            get {
                return ResourceManager.GetString("ikeRemIDType", resourceCulture);
            }
        }
        
        internal static string ikeRepStatus {
            get {
                return ResourceManager.GetString("ikeRepStatus", resourceCulture);
            }
        }
        
        internal static string ikeRespLifetime {
            get {
                return ResourceManager.GetString("ikeRespLifetime", resourceCulture);
            }
        }
        
        internal static string ikeSendCert {
            get {
                return ResourceManager.GetString("ikeSendCert", resourceCulture);
            }
        }
        
        internal static string ikeSendNotification {
            get {
                return ResourceManager.GetString("ikeSendNotification", resourceCulture);
            }
        }
        
        internal static string ikeSkipRemID {
            get {
                return ResourceManager.GetString("ikeSkipRemID", resourceCulture);
            }
        }
        
        internal static string ikeUseCommit {
            get {
                return ResourceManager.GetString("ikeUseCommit", resourceCulture);
            }
        }
        
        internal static string ikeUseIntAddr {
            get {
                return ResourceManager.GetString("ikeUseIntAddr", resourceCulture);
            }
        }
        
        internal static string ikeUseMode {
            get {
                return ResourceManager.GetString("ikeUseMode", resourceCulture);
            }
        }
        
        internal static string ikeUseNat {
            get {
                return ResourceManager.GetString("ikeUseNat", resourceCulture);
            }
        }
        
        internal static string ikeUseXAuth {
            get {
                return ResourceManager.GetString("ikeUseXAuth", resourceCulture);
            }
        }
        
        internal static string ipsecAdd {
            get {
                return ResourceManager.GetString("ipsecAdd", resourceCulture);
            }
        }
        
        internal static string ipsecEncAlg {
            get {
                return ResourceManager.GetString("ipsecEncAlg", resourceCulture);
            }
        }
        
        internal static string ipsecHashAlg {
            get {
                return ResourceManager.GetString("ipsecHashAlg", resourceCulture);
            }
        }
        
        internal static string ipsecHL {
            get {
                return ResourceManager.GetString("ipsecHL", resourceCulture);
            }
        }
        
        internal static string ipsecLoc {
            get {
                return ResourceManager.GetString("ipsecLoc", resourceCulture);
            }
        }
        
        internal static string ipsecPro {
            get {
                return ResourceManager.GetString("ipsecPro", resourceCulture);
            }
        }
        
        internal static string ipsecRem {
            get {
                return ResourceManager.GetString("ipsecRem", resourceCulture);
            }
        }
        
        internal static string ipsecRepWin {
            get {
                return ResourceManager.GetString("ipsecRepWin", resourceCulture);
            }
        }
        
        internal static string ipsecSAPFS {
            get {
                return ResourceManager.GetString("ipsecSAPFS", resourceCulture);
            }
        }
        
        internal static string ipsecSL {
            get {
                return ResourceManager.GetString("ipsecSL", resourceCulture);
            }
        }
        
        internal static string ipsecSrc {
            get {
                return ResourceManager.GetString("ipsecSrc", resourceCulture);
            }
        }
        
        internal static string ipsecUse {
            get {
                return ResourceManager.GetString("ipsecUse", resourceCulture);
            }
        }
        
        internal static string loadButton {
            get {
                return ResourceManager.GetString("loadButton", resourceCulture);
            }
        }
        
        internal static string pkcs12 {
            get {
                return ResourceManager.GetString("pkcs12", resourceCulture);
            }
        }
        
        internal static string privateKeyLenght {
            get {
                return ResourceManager.GetString("privateKeyLenght", resourceCulture);
            }
        }
        
        internal static string privateKeyPath {
            get {
                return ResourceManager.GetString("privateKeyPath", resourceCulture);
            }
        }
        
        internal static string selectorAddress {
            get {
                return ResourceManager.GetString("selectorAddress", resourceCulture);
            }
        }
        
        internal static string selectorInbound {
            get {
                return ResourceManager.GetString("selectorInbound", resourceCulture);
            }
        }
        
        internal static string selectorLocal {
            get {
                return ResourceManager.GetString("selectorLocal", resourceCulture);
            }
        }
        
        internal static string selectorManual {
            get {
                return ResourceManager.GetString("selectorManual", resourceCulture);
            }
        }
        
        internal static string selectorMask {
            get {
                return ResourceManager.GetString("selectorMask", resourceCulture);
            }
        }
        
        internal static string selectorOutbound {
            get {
                return ResourceManager.GetString("selectorOutbound", resourceCulture);
            }
        }
        
        internal static string selectorPort {
            get {
                return ResourceManager.GetString("selectorPort", resourceCulture);
            }
        }
        
        internal static string selectorProtocol {
            get {
                return ResourceManager.GetString("selectorProtocol", resourceCulture);
            }
        }
        
        internal static string selectorRemote {
            get {
                return ResourceManager.GetString("selectorRemote", resourceCulture);
            }
        }
        
        internal static string selectorSA {
            get {
                return ResourceManager.GetString("selectorSA", resourceCulture);
            }
        }
        
        internal static string selectorSelfDef {
            get {
                return ResourceManager.GetString("selectorSelfDef", resourceCulture);
            }
        }
        
        internal static string userCertDNSuffix {
            get {
                return ResourceManager.GetString("userCertDNSuffix", resourceCulture);
            }
        }
        
        internal static string userCertPath {
            get {
                return ResourceManager.GetString("userCertPath", resourceCulture);
            }
        }
        
        internal static string userCertRFC822 {
            get {
                return ResourceManager.GetString("userCertRFC822", resourceCulture);
            }
        }
        
        internal static string vpnGWAddress {
            get {
                return ResourceManager.GetString("vpnGWAddress", resourceCulture);
            }
        }
        
        internal static string wizardViewButton {
            get {
                return ResourceManager.GetString("wizardViewButton", resourceCulture);
            }
        }
    }
}
