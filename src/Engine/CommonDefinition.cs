/*
 * Holds the tool's shared constants as static fields on one class: user-facing labels and prompts,
 * validation and key-generation messages, the keys, codes and defaults that make up policy text,
 * file extensions, and two enums that classify tree nodes and parameters. No instance is needed;
 * other code reads every member through the class name. Many entries are fragments. A key ending
 * in ": " reads as a prefix to its value, and a message starting with a space reads as a suffix to
 * a field name. IPsecSelector uses the IPSEC_SEL_ names as collection keys and compares its stored
 * kind against the IPSEC_SEL_ kind values.
 */
using System;

namespace VPNPolicyTool.Engine
{
    /// <summary>
    /// Has no instance state: every member is a static field or a nested enum.
    /// </summary>
    class CommonDefinition
    {

        #region "GUI common strings"

        /// <summary>
        /// Exchange-mode labels for the user interface. The words used on the policy side are the
        /// separate IKE_MAIN_MODE, IKE_AGGR_MODE, IKE_IKEV1 and IKE_IKEV2 values further down.
        /// </summary>
        internal static string GUI_IKEV1_MAIN = "IKEv1 main";
        internal static string GUI_IKEV1_AGGR = "IKEv1 aggressive";
        internal static string GUI_IKEV2_MAIN = "IKEv2";

        /// <summary>
        /// Identity-type labels, listed in the order 1, 2, 3, 5, 9, 129, 11. The text before " - "
        /// is the numeric ID; "2 - FQDN", for example, carries the 2 of IKE_ID_FQDN.
        /// </summary>
        internal static string GUI_IKE_IPV4 = "1 - IPv4";
        internal static string GUI_IKE_FQDN = "2 - FQDN";
        internal static string GUI_IKE_RFC822 = "3 - RFC822_NAME";
        internal static string GUI_IKE_IPV6 = "5 - IPv6";
        internal static string GUI_IKE_CERT_OWNER = "9 - Certificate owner / X.500 DN";
        internal static string GUI_IKE_NOKIA_CRACK = "129 - Nokia IP VPN CRACK";
        internal static string GUI_IKE_VENDOR_SPE = "11 - Vendor specific information";

        /// <summary>
        /// IPsec cipher and integrity labels. The three AES labels differ only in bit size, which
        /// matches how the policy side splits AES into one code plus a bit value.
        /// </summary>
        internal static string GUI_IPSEC_DES = "DES";
        internal static string GUI_IPSEC_3DES = "3DES";
        internal static string GUI_IPSEC_AES128 = "AES128";
        internal static string GUI_IPSEC_AES192 = "AES192";
        internal static string GUI_IPSEC_AES256 = "AES256";
        internal static string GUI_IPSEC_NULL = "NULL encryption";
        internal static string GUI_IPSEC_MD5 = "MD5";
        internal static string GUI_IPSEC_SHA1 = "SHA1";

        /// <summary>
        /// EAP method labels; their numeric policy counterparts are IKE_EAP_SIM and IKE_EAP_AKA.
        /// </summary>
        internal static string GUI_EAP_SIM = "EAP_SIM";
        internal static string GUI_EAP_AKA = "EAP_AKA";

        /// <summary>
        /// Each confirmation question is followed by a short companion word: Exit, Clear all or
        /// Load.
        /// </summary>
        internal static string GUI_CLOSE_WITHOUT_SAVING = "Are you sure you want to exit?";
        internal static string GUI_CLOSE_PROGRAM = "Exit";

        internal static string GUI_CLEAR_ALL_DIALOG = "Are you sure you want to clear all data and start again?";
        internal static string GUI_CLEAR_ALL = "Clear all";

        internal static string GUI_LOAD_TEMPLATE_DIALOG = "Are you sure you want to load policy and lose previously edited data?";
        internal static string GUI_LOAD_TEMPLATE = "Load";

        /// <summary>
        /// Ends in "Details: ", so the failure text can be appended directly.
        /// GUI_ADVANCED_STORE_FAILED ends in "Reason:" with no trailing space, so anything appended
        /// to it needs its own separator.
        /// </summary>
        internal static string GUI_FATAL_ERROR = "Oops! Internal error occured. Tool needs to be restarted. Details: ";
        internal static string GUI_ADVANCED_STORE_FAILED = "Failed to store advanced data. Reason:";
        internal static string GUI_CA_CREATED = "Default CA certificate was created.";
        internal static string GUI_CA_CREATED_2 = "If CA certificate is not inside PKCS#12 file modify CA certificate information.";
        internal static string BLANK = "";
        #endregion
        #region "Validation"

        /// <summary>
        /// Suffixes with a leading space that follow a field name: IPSEC_SELECTORS followed by
        /// FIELD_MISSING reads "IPsec selectors field is missing."
        /// </summary>
        internal static string FIELD_MISSING = " field is missing.";
        internal static string FIELD_INVALID = " field is invalid.";
        internal static string IPSEC_SELECTORS = "IPsec selectors";
        /// <summary>
        /// Prefixes ending in "Details: ", each followed by the specific error text.
        /// </summary>
        internal static string IPSEC_PARAM_ERROR = "Invalid IPsec parameter. Details: ";
        internal static string IKE_PARAM_ERROR = "Invalid IKE parameter. Details: ";
        internal static string IKEPRO_PARAM_ERROR = "Invalid IKE proposal parameter. Details: ";

        #endregion

        #region "Policy and key generation"

        /// <summary>
        /// Key-generation messages: four of the six report a failed rename, and the other two
        /// report a failed DER conversion and an unreadable certificate file.
        /// </summary>
        internal static string CA_CREATE_ERROR = "Unable to rename CA certificate.";
        internal static string ICA_CREATE_ERROR = "Unable to rename intermediate CA certificate.";
        internal static string PRIVATE_KEY_CREATE_ERROR = "Unable to rename private key.";
        internal static string USER_CERT_CREATE_ERROR = "Unable to rename user certificate.";
        internal static string PEM2DER_CONVERT_ERROR = "Unable to convert certificate to DER format.";
        internal static string FILE_OPEN_ERROR = "Unable to read certificate file.";

        #endregion

        #region "Material tags"

        #region "Common"

        /// <summary>
        /// The key and its default together read "SECURITY_FILE_VERSION: 1".
        /// </summary>
        internal static string POLICY_SEC_FILE_VER = "SECURITY_FILE_VERSION: ";
        internal static string POLICY_SEC_FILE_VER_DEFAULT     = "1";
        /// <summary>
        /// Bracketed section names. KEYS_HEADER, IKE_HEADER and the INFO_ tags in the Policy region
        /// use the same [NAME] form.
        /// </summary>
        internal static string POLICY_INFO = "[INFO]";
        internal static string IPSEC_HEADER = "[POLICY]";

        #endregion

        #region "IPsec definitions"
        
        // Header
        internal static string IPSEC_SA_HEADER = "sa ";

        // SA definitions
        internal static string IPSEC_SA_NAME = "IPSEC_SA_NAME";

        // Matching patterns
        internal static string IPSEC_NAME_POST            = " = {";
        internal static string IPSEC_SA_TYPE              = "";
        internal static string IPSEC_ESP                  = "esp";
        /// <summary>
        /// A keyword followed by one of the numeric codes below: "encrypt_alg " followed by
        /// IPSEC_3DES reads "encrypt_alg 3".
        /// </summary>
        internal static string IPSEC_ENC_ALG              = "encrypt_alg ";
        /// <summary>
        /// Numeric algorithm codes written into the SA body. AES is a single code, and its key size
        /// is carried separately through the AES128/192/256 bit values below, in the max
        /// encrypt bits line.
        /// </summary>
        internal static string IPSEC_DES                 = "2";
        internal static string IPSEC_3DES                 = "3";
        internal static string IPSEC_AES                  = "12";
        internal static string IPSEC_NULL                 = "11";
        internal static string IPSEC_AES128               = "128";
        internal static string IPSEC_AES192               = "192";
        internal static string IPSEC_AES256               = "256";

        /// <summary>
        /// Integrity codes reuse the numbers of cipher codes; IPSEC_MD5 and IPSEC_DES are both "2".
        /// A code's meaning therefore depends on whether it follows auth_alg or encrypt_alg.
        /// </summary>
        internal static string IPSEC_AUTH_ALG             = "auth_alg ";
        internal static string IPSEC_MD5                  = "2";
        internal static string IPSEC_SHA1                 = "3";
        /// <summary>
        /// Has no trailing space, unlike the keyword entries that take a value; pfs and the
        /// *_specific entries below are the same.
        /// </summary>
        internal static string IPSEC_SRC_SPEC             = "src_specific";
        /// <summary>
        /// Lifetime keywords end in a space so a value can follow. Only three lifetime defaults
        /// exist here: "0" for hard bytes and "3600" each for hard and soft add-time; the use-time
        /// keywords have none.
        /// </summary>
        internal static string IPSEC_HARD_LT_BY           = "hard_lifetime_bytes ";
        internal static string IPSEC_DEFAULT_LT_BYTES     = "0";
        internal static string IPSEC_HARD_LT_ADD          = "hard_lifetime_addtime ";
        internal static string IPSEC_DEFAULT_H_TIME       = "3600";
        internal static string IPSEC_HARD_LT_USE          = "hard_lifetime_usetime ";
        internal static string IPSEC_SOFT_LT_BY           = "soft_lifetime_bytes ";
        internal static string IPSEC_SOFT_LT_ADD          = "soft_lifetime_addtime ";
        internal static string IPSEC_SOFT_LT_USE          = "soft_lifetime_usetime ";
        internal static string IPSEC_DEFAULT_S_TIME       = "3600";
        internal static string IPSEC_MIN_AUTH_BITS        = "min_auth_bits ";
        internal static string IPSEC_MAX_AUTH_BITS        = "max_auth_bits ";
        internal static string IPSEC_MIN_ENC_BITS         = "min_encrypt_bits ";
        internal static string IPSEC_MAX_ENC_BITS         = "max_encrypt_bits ";
        internal static string IPSEC_PFS                  = "pfs";
        internal static string IPSEC_LOCAL_ID             = "identity_local ";
        internal static string IPSEC_REMOTE_ID            = "identity_remote ";
        /// <summary>
        /// CIDR form that covers every IPv4 address. IPSEC_SEL_ZERO_ADDR is the same address
        /// without the prefix length.
        /// </summary>
        internal static string IPSEC_NULL_ADDR            = "0.0.0.0/0";
        internal static string IPSEC_REPLAY_WIN_LEN       = "replay_win_len ";
        /// <summary>
        /// Default value for the replay_win_len keyword.
        /// </summary>
        internal static string IPSEC_DEFAULT_REPLAY_WIN_LEN = "0";
        internal static string IPSEC_LOCAL_PORT_SPEC      = "local_port_specific";
        internal static string IPSEC_REMOTE_PORT_SPEC     = "remote_port_specific";
        internal static string IPSEC_PROTOCOL_SPEC        = "protocol_specific";
        /// <summary>
        /// Closes the brace that IPSEC_NAME_POST " = {" opens.
        /// </summary>
        internal static string IPSEC_TAIL                 = "}";

        // IPsec selector values
        internal static string IPSEC_SEL_TYPE             = "IPSEC_SEL_TYPE";
        /// <summary>
        /// Together with IPSEC_SEL_TYPE, these are keys into an IPsecSelector's collection and are
        /// not text in the policy. The selector's output contains the values stored under them.
        /// </summary>
        internal static string IPSEC_SEL_ADDR             = "IPSEC_SEL_ADDR";
        internal static string IPSEC_SEL_MASK             = "IPSEC_SEL_MASK";
        internal static string IPSEC_SEL_SA               = "IPSEC_SEL_SA";
        internal static string IPSEC_SEL_GW               = "IPSEC_SEL_GW";
        /// <summary>
        /// Selector kinds stored under IPSEC_SEL_TYPE. IPsecSelector.ToString writes the kind
        /// itself at the start of the line, so for protocol and port kinds the parenthesised
        /// description, as in "protocol 6 (TCP)", becomes part of the output. Editing these strings
        /// changes the generated text.
        /// </summary>
        internal static string IPSEC_SEL_REM              = "remote";
        internal static string IPSEC_SEL_LOC              = "local";
        internal static string IPSEC_SEL_INB              = "inbound";
        internal static string IPSEC_SEL_OUTB             = "outbound";
        internal static string IPSEC_SEL_PRO_6            = "protocol 6 (TCP)";
        internal static string IPSEC_SEL_PRO_17           = "protocol 17 (UDP)";
        /// <summary>
        /// IPsecSelector.ToString has no branch for this kind, so a selector created with it
        /// renders as an empty string.
        /// </summary>
        internal static string IPSEC_SEL_REM_PORT         = "remote_port";
        internal static string IPSEC_SEL_REM_PORT_80      = "remote_port 80 (HTTP)";
        internal static string IPSEC_SEL_LOC_PORT_80      = "local_port 80 (HTTP)";
        internal static string IPSEC_SEL_PORT             = "IPSEC_SEL_PORT";
        /// <summary>
        /// Kind for hand-written selectors; ToString writes the text stored under IPSEC_SEL_CONTENT
        /// unchanged.
        /// </summary>
        internal static string IPSEC_SEL_MAN              = "self defined";
        internal static string IPSEC_SEL_CONTENT          = "IPSEC_SEL_CONTENT";
        internal static string IPSEC_SEL_ZERO_ADDR        = "0.0.0.0";
        
        // IPsec parameter indexes
        /// <summary>
        /// Positions of the SA parameters within an ordered list. Index 0 is encryption, and the
        /// rest run contiguously up to 11, so inserting a new entry shifts every later index.
        /// </summary>
        internal static int IPSEC_ENC_ALG_INDEX           = 0;
        internal static int IPSEC_AUTH_ALG_INDEX          = 1;
        internal static int IPSEC_HARD_LT_ADD_INDEX       = 2;
        internal static int IPSEC_HARD_LT_USE_INDEX       = 3;
        internal static int IPSEC_SOFT_LT_ADD_INDEX       = 4;
        internal static int IPSEC_SOFT_LT_USE_INDEX       = 5;
        internal static int IPSEC_PFS_INDEX               = 6;
        internal static int IPSEC_REPLAY_WIN_LEN_INDEX    = 7;
        internal static int IPSEC_LOCAL_PORT_SPEC_INDEX   = 8;
        internal static int IPSEC_REMOTE_PORT_SPEC_INDEX  = 9;
        internal static int IPSEC_PROTOCOL_SPEC_INDEX     = 10;
        /// <summary>
        /// The indexes run from 0 to 11, which addresses 12 positions.
        /// </summary>
        internal static int IPSEC_SOURCE_ADDRESS_SPEC_INDEX = 11;

        #endregion

        #region "IKE definitions"

        // Header
        /// <summary>
        /// Section headers in the policy file.
        /// </summary>
        internal static string KEYS_HEADER = "[KEYS]";
        internal static string IKE_HEADER = "[IKE]";

        // Version v1 or v2
        internal static string IKE_VERSION = "IKE_VERSION: ";
        // Server URL
        internal static string IKE_DNS     = "DNS_SERVER: ";
        // Addr
        internal static string IKE_ADDR    = "ADDR: ";
        // Mask for ADDR
        internal static string IKE_ADDR_MASK = "255.255.255.255"; 
        // Main or aggressive
        internal static string IKE_MODE    = "MODE: ";
        // Send contiguity informatioin
        internal static string IKE_SEND_NOTIFICATION = "SEND_NOTIFICATION: ";
        // ID
        internal static string IKE_ID_TYPE     = "ID_TYPE: ";
        /// <summary>
        /// Key for the local identity value that goes with ID_TYPE.
        /// </summary>
        internal static string IKE_FQDN        = "FQDN: ";
        /// <summary>
        /// Remote identity keys. The type takes one of the IKE_ID_ codes, and SKIP_REMOTE_ID_CHECK
        /// takes a boolean word.
        /// </summary>
        internal static string IKE_REMOTE_ID_TYPE     = "REMOTE_ID_TYPE: ";
        internal static string IKE_REMOTE_ID        = "REMOTE_IDENTITY: ";
        internal static string IKE_SKIP_REMOTE_ID_CHECK  = "SKIP_REMOTE_ID_CHECK: ";
        // DH group legacy
        internal static string IKE_GROUP_DESCRIPTION_II = "GROUP_DESCRIPTION_II: ";
        // Use initial commit
        internal static string IKE_USE_COMMIT = "USE_COMMIT: ";
        // Initial contact
        internal static string IKE_INITIAL_CONTACT = "INITIAL_CONTACT: ";
        // Replay status
        internal static string IKE_REPLAY_STATUS = "REPLAY_STATUS: ";
        // Responder lifetime
        internal static string IKE_RESPONDER_LIFETIME = "RESPONDER_LIFETIME: ";
        // LAM type
        internal static string IKE_CRACK_LAM_TYPE = "CRACK_LAM_TYPE: ";
        /// <summary>
        /// Type words listed under CRACK_LAM_TYPE. Unlike the keys, they have no ": " suffix.
        /// </summary>
        internal static string IKE_CRACK_PW  = "PASSWORD";
        internal static string IKE_CRACK_SI  = "SECURID";
        internal static string IKE_CRACK_OTP = "OTP";
        internal static string IKE_CRACK_CR  = "CHALLENGE_RESP";
        // crack user name
        internal static string IKE_CRACK_LAM_USERNAME = "CRACK_LAM_USERNAME: ";
        // LAM credentials
        internal static string IKE_CRACK_LAM_PASSWORD = "CRACK_LAM_PASSWORD: ";
        // Presharedkeys
        internal static string IKE_PRESHARED_KEYS = "PRESHARED_KEYS: ";
        internal static string IKE_PRESHARED_KEYS_VALUE = " ";
        /// <summary>
        /// Sub-keys of a preshared key entry. FORMAT takes IKE_PRESHARED_STRING_FORMAT or
        /// IKE_PRESHARED_HEX_FORMAT.
        /// </summary>
        internal static string IKE_PRESHARED_FORMAT = "FORMAT: ";
        internal static string IKE_PRESHARED_KEY = "KEY: ";
        // Cisco cracking
        internal static string IKE_CISCO_CRACK_USERS = "CrackUsers";
        // Use internal ip4 address
        internal static string IKE_USE_INTERNAL_ADDR = "USE_INTERNAL_ADDR: ";
        // Cert payload
        internal static string IKE_SEND_CERT = "SEND_CERT: ";
        // NAT probing
        internal static string IKE_USE_NAT_PROBE = "USE_NAT_PROBE: ";
        /// <summary>
        /// IKE_ZERO_PORT gives "0" as a value for this key.
        /// </summary>
        internal static string IKE_ESP_UDP_PORT = "ESP_UDP_PORT: ";
        internal static string IKE_ZERO_PORT = "0";
        // x-auth
        internal static string IKE_USE_XAUTH = "USE_XAUTH: ";
        // IPsec expire
        internal static string IKE_IPSEC_EXPIRE = "IPSEC_EXPIRE: ";
        // Mode cfg
        internal static string IKE_USE_MODE_CFG = "USE_MODE_CFG: ";
        // DPD
        internal static string IKE_DPD_HEARTBEAT = "DPD_HEARTBEAT: ";
        /// <summary>
        /// Defaults are kept as strings and read together with their keys: "DPD_HEARTBEAT: 90",
        /// "NAT_KEEPALIVE: 60" and "REKEYING_THRESHOLD: 90".
        /// </summary>
        internal static string IKE_DEFAULT_DPD_HEARTBEAT = "90";
        // NAT keepalive
        internal static string IKE_NAT_KEEPALIVE = "NAT_KEEPALIVE: ";
        internal static string IKE_DEFAULT_NAT_KEEPALIVE = "60";
        // IKE Rekeying threshold
        internal static string IKE_REKEY_THRESHOLD = "REKEYING_THRESHOLD: ";
        internal static string IKE_DEFAULT_REKEY_THRESHOLD = "90";
        // Eap protocol
        internal static string IKE_EAP_PROTOCOL = "EAP_PROTOCOL: ";
        // Eap realm prefix
        internal static string IKE_EAP_REALM_PREFIX = "EAP_REALM_PREFIX: ";
        // Eap external realm
        internal static string IKE_EAP_MANUAL_REALM = "EAP_MANUAL_REALM: ";
        // Eap username
        internal static string IKE_EAP_MANUAL_USERNAME = "EAP_MANUAL_USERNAME: ";
        // Eap hide identity
        internal static string IKE_EAP_HIDE_IDENTITY = "EAP_HIDE_IDENTITY: ";

        // gui -> logic conversion values for text box
        // "radio buttons"
        internal static string IKE_PROPOSALS = "PROPOSALS: ";
        internal static string IKE_OWN_CERT_TYPE = "OWN_CERT_TYPE: ";
        /// <summary>
        /// Boolean values are the upper-case words TRUE and FALSE. Mode values are Main and
        /// Aggressive, which differ from the GUI labels at the top.
        /// </summary>
        internal static string IKE_TRUE = "TRUE";
        internal static string IKE_FALSE = "FALSE";
        internal static string IKE_MAIN_MODE = "Main";
        internal static string IKE_AGGR_MODE = "Aggressive";
        
        /// <summary>
        /// Numeric EAP codes that go with the GUI_EAP_SIM and GUI_EAP_AKA labels.
        /// </summary>
        internal static string IKE_EAP_SIM = "18";
        internal static string IKE_EAP_AKA = "23";

        // Preshared keys
        internal static string IKE_EMPTY = "";
        /// <summary>
        /// All-ones mask, meaning a single host (/32); same text as IKE_ADDR_MASK.
        /// </summary>
        internal static string IKE_MASK = "255.255.255.255";
        internal static string IKE_PRESHARED_STRING_FORMAT = "STRING_FORMAT";
        internal static string IKE_PRESHARED_HEX_FORMAT = "HEX_FORMAT";

        // ID types
        /// <summary>
        /// These must equal the numeric prefixes of the GUI_IKE_ ID labels.
        /// </summary>
        internal static string IKE_ID_IPV4 = "1";
        /// <summary>
        /// Ordered the same way as the GUI_IKE_ labels, from "1" to "129".
        /// </summary>
        internal static string IKE_ID_FQDN = "2";
        internal static string IKE_ID_RFC822 = "3";
        internal static string IKE_ID_IPV6 = "5";
        internal static string IKE_ID_CERT_OWNER = "9";
        internal static string IKE_ID_VENDOR_SPE = "11";
        internal static string IKE_ID_NOKIA_CRACK = "129";

        // own certs types
        internal static string IKE_OWN_CERT_USER = "USER";
        /// <summary>
        /// USER and DEVICE are the own-certificate type words for OWN_CERT_TYPE.
        /// </summary>
        internal static string IKE_OWN_CERT_DEVICE = "DEVICE";
        
        // Encryption
        internal static string IKE_ENC_ALG = "ENC_ALG: ";

        // Authentication method
        internal static string IKE_AUTH_METHOD = "AUTH_METHOD: ";

        // Hash algorithm
        internal static string IKE_HASH_ALG = "HASH_ALG: ";

        // DH-group
        internal static string IKE_GROUP_DESCRIPTION = "GROUP_DESCRIPTION: ";

        // DH-group matching
        internal static string IKE_GROUP_TYPE = "GROUP_TYPE: ";

        // Rekeying in KBytes
        internal static string IKE_LIFETIME_KBYTES = "LIFETIME_KBYTES: ";
        /// <summary>
        /// "0" is the default kilobyte lifetime.
        /// </summary>
        internal static string IKE_DEFAULT_LIFETIME_KBYTES = "0";

        // Rekeying in seconds
        internal static string IKE_LIFETIME_SECONDS = "LIFETIME_SECONDS: ";
        /// <summary>
        /// 86400 seconds is 24 hours.
        /// </summary>
        internal static string IKE_DEFAULT_LIFETIME_SECONDS = "86400";

        // PRF algorithm
        internal static string IKE_PRF = "PRF: ";
        internal static string IKE_NONE = "NONE";
        internal static string IKE_PRF_NONE = "Same as used in hash algorithm";
        internal static string IKE_DES3_CBC_MAC = "3DES-CBC-MAC";

        // Versions numbers
        internal static string IKE_IKEV1 = "1";
        /// <summary>
        /// Version values for IKE_VERSION; they differ from the GUI labels "IKEv1 main" and
        /// "IKEv2".
        /// </summary>
        internal static string IKE_IKEV2 = "2";
        
        // Values to converted values
        internal static string IKE_CRACK             = "IKE-CRACK";
        /// <summary>
        /// Authentication method words for AUTH_METHOD.
        /// </summary>
        internal static string IKE_PRE_SHARED        = "PRE-SHARED";
        internal static string IKE_RSA_SIGNATURES    = "RSA_SIGNATURES";
        internal static string IKE_DSS_SIGNATURES    = "DSS_SIGNATURES";
        /// <summary>
        /// IKE cipher names include the AES key size and a -CBC suffix in one word, whereas the
        /// IPsec side uses one AES code plus a separate bit value.
        /// </summary>
        internal static string IKE_DES               = "DES-CBC";
        internal static string IKE_DES3              = "3DES-CBC";
        internal static string IKE_AES128            = "AES128-CBC";
        internal static string IKE_AES192            = "AES192-CBC";
        internal static string IKE_AES256            = "AES256-CBC";

        // Hash methods
        internal static string IKE_SHA1              = "SHA1";
        internal static string IKE_MD5               = "MD5";

        // DH groups
        internal static string IKE_MODP_768          = "MODP_768";
        /// <summary>
        /// Diffie-Hellman group names; DEFAULT is the group-type value.
        /// </summary>
        internal static string IKE_MODP_1024         = "MODP_1024";
        internal static string IKE_MODP_1536         = "MODP_1536";
        internal static string IKE_MODP_2048         = "MODP_2048";
        internal static string IKE_DEFAULT_GROUP_TYPE = "DEFAULT";

        #endregion

        #region "Other"

        // File open filters
        internal static string VPN_FILE = ".vpn";
        /// <summary>
        /// Extensions include the leading dot, unlike CA_PRIMARY_TYPE and its siblings, which are
        /// bare words.
        /// </summary>
        internal static string POL_FILE = ".pol";
        internal static string PIN_FILE = ".pin";
        internal static string CER_FILE = ".cer";
        internal static string KEY_FILE = ".key";
        internal static string DER_FILE = ".der";
        internal static string PEM_FILE = ".pem";
        internal static string PKCS12_FILE = ".p12";
        internal static string VPC_FILE = ".vpc";
        
        // CA
        internal static string CA = "CAs: ";
        /// <summary>
        /// The two leading spaces indent sub-keys under "CAs: ". CA_FORMAT and USER_CERT_FORMAT are
        /// identical text, distinguished only by the parent key they follow.
        /// </summary>
        internal static string CA_FORMAT = "  FORMAT: ";
        internal static string CA_FORMAT_NAME = "NAME";
        internal static string CA_DATA = "  DATA: ";
        /// <summary>
        /// "ca-1.cer" is CA_DEFAULT_PREFIX, then 1, then CA_DEFAULT_POSTFIX.
        /// </summary>
        internal static string CA_DEFAULT_DATA = "ca-1.cer";
        internal static string CA_DEFAULT_PREFIX = "ca-";
        /// <summary>
        /// The -ca- and -ica- parts go between a certificate's file name and its copy number, so
        /// "root.cer" is copied as "root-ca-1.cer".
        /// </summary>
        internal static string CA_DEFAULT_NAME = "-ca-";
        internal static string CA_DEFAULT_POSTFIX = ".cer";
        internal static string CA_CERT_PATH = "CA_CERT_PATH";
        /// <summary>
        /// Format values for the CA FORMAT sub-key, besides CA_FORMAT_NAME.
        /// </summary>
        internal static string CA_FORMAT_BIN = "BIN";
        internal static string CA_FORMAT_KEYID = "KEYID";
        internal static string CA_FORMAT_APPLUID = "APPLUID";
        /// <summary>
        /// "der" is listed first and "pem" second, with no dot.
        /// </summary>
        internal static string CA_PRIMARY_TYPE = "der";
        internal static string CA_SECONDARY_TYPE = "pem";

        // iCA
        internal static string GUI_ICA_NODE = "iCA";
        /// <summary>
        /// The intermediate-CA prefix and infix mirror "ca-" and "-ca-".
        /// </summary>
        internal static string ICA_DEFAULT_PREFIX = "ica-";
        internal static string ICA_DEFAULT_NAME = "-ica-";

        // Own certificate
        internal static string USER_CERT = "OWN_CERTS: ";
        internal static string USER_CERT_FORMAT = "  FORMAT: ";
        internal static string USER_CERT_FORMAT_BIN = "BIN";
        internal static string USER_CERT_FORMAT_NAME = "NAME";
        /// <summary>
        /// The user certificate and the private key default names share the base "user-1".
        /// </summary>
        internal static string USER_CERT_DEFAULT_NAME = "user-1.cer";
        internal static string USER_CERT_DATA = "  DATA: ";
        /// <summary>
        /// Unlike the indented DATA sub-keys, this key and PRIVATE_KEY_REAL_DATA have no leading
        /// spaces.
        /// </summary>
        internal static string USER_CERT_PATH = "USER_CERT_REAL_DATA: ";
        internal static string USER_CERT_ID_AS_RFC822 = "  IDENTITY_AS_RFC822NAME: ";
        /// <summary>
        /// Values "1" or "0" for IDENTITY_AS_RFC822NAME.
        /// </summary>
        internal static string USER_CERT_ID_AS_RFC822_YES = "1";
        internal static string USER_CERT_ID_AS_RFC822_NO = "0";
        internal static string USER_CERT_RFC822NAME = "  RFC822NAME_FQDN: ";
        internal static string USER_CERT_SUBJ_DN = "  SUBJECT_DN_SUFFIX: ";
        internal static string USER_CERT_PRIMARY_TYPE = "der";
        internal static string USER_CERT_SECONDARY_TYPE = "pem";
        
        // Private key
        internal static string PRIVATE_KEY = "PRIVATE_KEY: ";
        internal static string PRIVATE_KEY_FORMAT = "  PRIVATE_KEY_FORMAT: ";
        internal static string PRIVATE_KEY_LENGTH = "  PRIVATE_KEY_LENGTH: ";
        internal static string PRIVATE_KEY_FORMAT_BIN = "BIN";
        internal static string PRIVATE_KEY_DEFAULT_NAME = "user-1.key";
        internal static string PRIVATE_KEY_DATA = "  PRIVATE_KEY_DATA: ";
        internal static string PRIVATE_KEY_PATH = "PRIVATE_KEY_REAL_DATA: ";
        /// <summary>
        /// The two length choices for PRIVATE_KEY_LENGTH.
        /// </summary>
        internal static string PRIVATE_KEY_LENGTH_1024 = "1024";
        internal static string PRIVATE_KEY_LENGTH_2048 = "2048";

        #endregion

        #region "Policy"

        /// <summary>
        /// Bracketed tags for the policy information fields.
        /// </summary>
        internal static string INFO_POLICYNAME          = "[POLICYNAME]";
        internal static string INFO_POLICYVERSION       = "[POLICYVERSION]";
        internal static string INFO_POLICYDESCRIPTION   = "[POLICYDESCRIPTION]";
        internal static string INFO_POLICYISSUER        = "[ISSUERNAME]";
        internal static string INFO_POLICYCONTACT       = "[CONTACTINFO]";

        #endregion

        #region "PKCS12"

        // PKCS12 file path
        internal static string PKCS_FILE_PATH = "PKCS_FILE_PATH";

        #endregion

        #region "Material installation package"

        // Material package file path
        internal static string VPC_FILE_PATH = "VPC_FILE_PATH";

        #endregion

        #endregion

        #region "Component definitions"

        /// <summary>
        /// Has no explicit values, so the nine members number 0 to 8 in declaration order.
        /// Reordering or inserting members renumbers every later one.
        /// </summary>
        public enum NodeType
        {
            Root,
            IKE,
            IKEProposal,
            IKEPSK,
            IKECA,
            IKEUserCert,
            IKEIMCA,
            IPsecSA,
            IPsecSelector
        }

        /// <summary>
        /// Has no explicit values, so the 32 members number 0 (ADD_IPSEC_SA) to 31 (VPC) in
        /// declaration order. ADD_IPSEC_SA, as 0, is also what an uninitialised field of this type
        /// holds.
        /// </summary>
        internal enum ParameterType
        {
            ADD_IPSEC_SA,
            POLICY_INFO,    // Policy header
            POLICY_NAME,    // Policy name
            IKE,            // Ike or ike v2
            IKE_PROPOSAL,   // IKE proposal added
            IKE_PRF,        // Prf
            IKE_MODE,       // Ike exchange mode
            IKE_AUTH_ALG,   // IKE authentication algorithm
            IKE_AUTH_METH,  // IKE authentication
            IKE_HASH_ALG,   // IKE hash
            IKE_ENC_ALG,    // IKE encryption
            IKE_DH_GROUP,   // IKE dh-group
            IKE_PRESHARED_FORMAT,   // IKE PSK format
            IKE_CHOISES,    // IKE choises: intial contact, cert payload, lifetime, x-auth, replay status, send notification, responder life, use internal ip4, commit bit, nat probing
            IKE_ID_TYPES,   // own Id types
            IKE_REM_ID_TYPES, // remote id check
            IKE_CERT_STORES,// Cert stores
            IKE_EAP_PROTOCOLS, // EAP-protocols
            GW_ADDR,        // Gateway address
            IPSEC_SA,       // IPsec SA:s
            IPSEC_SA_NAMES, // SA names
            IPSEC_SEL,      // IPsec selectors:
            IPSEC_SEL_TYPES,// IP types
            INFO,           // INFO
            CA_CERT,        // CA-cert
            USER_CERT,      // own Cert
            IM_CA_CERT,     // Intermediate CA cert
            PRIVATE_KEY_LENGTH, // Private key length
            IPSEC_AUTH_ALG, // Authentication of IPsec
            IPSEC_ENC_ALG,  // Encryption of IPsec
            PKCS,           // PKSC #12
            VPC             // VPN client installation package
        }

        #endregion
    }
}
