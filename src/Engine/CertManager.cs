/*
 * Keeps the certificate entries of a VPNPolicy: CA certificates and user certificate/private key
 * entries in the policy's own lists, plus intermediate CA file paths in a static list shared by
 * the whole process. When a file is given, the code checks whether it holds PEM text or binary
 * DER. PEM files are turned into DER files in DataHandler.TempDir. Some binary files are passed to
 * DataHandler under a name built from the shared myCAIndex counter. The Update*Path methods later
 * match entries to full paths by file name, and the Get*Paths and Get*Names methods collect only
 * entries in the binary format.
 */
using System;
using System.Collections;
using VPNPolicyTool.Policy;
namespace VPNPolicyTool.Engine {
    internal class CertManager {
        /// <summary>
        /// Counter added to each name built for a CA or intermediate CA file, and bumped after each
        /// use, so names built during one run differ from each other; CA and intermediate CA names
        /// draw from the same sequence.
        /// </summary>
        internal static int myCAIndex = 1;
        /// <summary>
        /// Intermediate CA file paths, held apart from any VPNPolicy, so they persist across
        /// policies until ClearICAs runs.
        /// </summary>
        internal static ArrayList myIntermediateCAs = new ArrayList(4);
        /// <summary>
        /// Matched with StartsWith, so any PEM armour line such as a certificate or key header
        /// counts, not just one label.
        /// </summary>
        private const string BASE64FILE_BG_HDR = "-----BEGIN";
        private const string BASE64FILE_END_HDR = "-----END";
        #region CA Cert related Functions
        #region Get CA Cert Info
        /// <summary>
        /// An index past the end gives "" rather than throwing. CA_CERT_PATH returns the stored
        /// CertPath only when it is non-empty and otherwise falls through to Data, as does any
        /// other parameter name.
        /// </summary>
        internal static string GetCACertInfoParameter(VPNPolicy policy, string paramName, int index) {
            if (index >= policy.CACerts.Count) {
                return "";
            }
            CACertInfo caCert = (CACertInfo)policy.CACerts[index];
            if (paramName == CommonDefinition.CA_FORMAT) {
                return caCert.Format;
            }
            if ((paramName == CommonDefinition.CA_CERT_PATH) && (caCert.CertPath.Length != 0)) {
                return caCert.CertPath;
            }
            return caCert.Data;
        }
        #endregion
        #region modify ca cert info
        /// <summary>
        /// An index at or past Count appends a new entry at the end rather than at that index. For
        /// the binary format the file may first be replaced by a DER copy under a generated name,
        /// and Data then holds that returned path.
        /// </summary>
        internal static void ModifyCACertInfo(VPNPolicy policy, int index, string format, string data) {
            bool IsDefaultName = false;
            // certName is the bare file name used both for the generated-name pattern test and as
            // the stem of a new name.
            string certName = System.IO.Path.GetFileNameWithoutExtension(data);
            string regexp = CommonDefinition.CA_DEFAULT_PREFIX + "\\d+$";
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(certName, regexp);
            // A binary entry is left untouched only when its name ends in CA_DEFAULT_PREFIX plus
            // digits and the whole data string is exactly 8 characters long.
            if ((format == CommonDefinition.CA_FORMAT_BIN) && (match.Success) && (data.Length == 8)) {
                IsDefaultName = true;
            }
            if (format == CommonDefinition.CA_FORMAT_BIN && (!(IsDefaultName))) {
                if (!IsDerFormat(data)) {
                    // The new name is the original stem, then CA_DEFAULT_NAME, the counter and the
                    // original extension. For example "root.pem" with the counter at 3 becomes
                    // root + CA_DEFAULT_NAME + "3.pem", written into TempDir.
                    data = ConvertPEMtoDER(data, System.IO.Path.GetFileNameWithoutExtension(data) + CommonDefinition.CA_DEFAULT_NAME + myCAIndex++ + System.IO.Path.GetExtension(data));
                } else if ((!match.Success)) {
                    data = DataHandler.CreateTempCA(data, certName + CommonDefinition.CA_DEFAULT_NAME + myCAIndex++ + System.IO.Path.GetExtension(data));
                }
            }
            CACertInfo myCAcert;
            if (index < policy.CACerts.Count) {
                myCAcert = (CACertInfo)policy.CACerts[index];
                myCAcert.Format = format;
                myCAcert.Data = data;
            } else {
                policy.CACerts.Add(new CACertInfo(format, data));
            }
        }
        #endregion
        #region remove ca cert info
        internal static void RemoveCACert(VPNPolicy policy, int index) {
            // Unlike RemoveUserCert there is no range check, so an out-of-range index throws from
            // ArrayList.RemoveAt.
            policy.CACerts.RemoveAt(index);
        }
        #endregion
        internal static string[] GetCACertFormats() {
            return new string[] {
				CommonDefinition.CA_FORMAT_BIN,
				CommonDefinition.CA_FORMAT_NAME,
				CommonDefinition.CA_FORMAT_KEYID,
				CommonDefinition.CA_FORMAT_APPLUID
			};
        }
        #endregion
        #region User Cert Related Functions
        static public string[] GetPrivateKeyLengths() {
            return new string[] {
				CommonDefinition.PRIVATE_KEY_LENGTH_1024,
				CommonDefinition.PRIVATE_KEY_LENGTH_2048
			};
        }
        internal static void AddUserCertInfo(VPNPolicy policy) {
            policy.UserCerts.Add(new UserCertInfo());
        }
        /// <summary>
        /// An out-of-range index is ignored silently.
        /// </summary>
        internal static void RemoveUserCert(VPNPolicy policy, int index) {
            if (index < policy.UserCerts.Count) {
                policy.UserCerts.RemoveAt(index);
            }
        }
        internal static void RemoveAllCerts(VPNPolicy policy) {
            policy.CACerts.Clear();
            policy.UserCerts.Clear();
        }
        internal static void RemoveAllUserCerts(VPNPolicy policy) {
            policy.UserCerts.Clear();
        }
        /// <summary>
        /// The two groups of parameters exclude each other on one entry. Setting the certificate or
        /// key file clears the RFC822 name, key length and subject DN. Setting any of those three
        /// clears both files and their paths. An index past the end creates a new entry holding
        /// only this one parameter, with nothing cleared.
        /// </summary>
        internal static void ModifyUserCertInfo(VPNPolicy policy, string paramName, int index, string value) {
            UserCertInfo userCert;
            if (index < policy.UserCerts.Count) {
                userCert = (UserCertInfo)policy.UserCerts[index];
                // Conversion is skipped for an empty value and whenever a PKCS12 file is set on
                // the policy. For PEM the value becomes TempDir plus the file name of value +
                // CER_FILE.
                if (paramName == CommonDefinition.USER_CERT_DATA && value != "" && policy.PKCS12FilePath == "" && !IsDerFormat(value)) {
                    value = ConvertPEMtoDER(value, value + CommonDefinition.CER_FILE);
                }
                // The comparison is with the stored full CertPath, so a value equal to that path
                // changes nothing except the SetParameter call below.
                if (paramName == CommonDefinition.USER_CERT_DATA && userCert.CertPath != value) {
                    RemoveNonBINParams(userCert);
                    // Values already ending in the default certificate name are stored as they
                    // are. Any other value goes through DataHandler.CreateTempUserCert, which may
                    // replace it by reference.
                    if (!(value.EndsWith(CommonDefinition.USER_CERT_DEFAULT_NAME))) {
                        DataHandler.CreateTempUserCert(ref value);
                    }
                } else if (paramName == CommonDefinition.PRIVATE_KEY_DATA && userCert.KeyPath != value) {
                    RemoveNonBINParams(userCert);
                    if (!(value.EndsWith(CommonDefinition.PRIVATE_KEY_DEFAULT_NAME))) {
                        DataHandler.CreateTempPrivateKey(ref value);
                    }
                } else if (paramName == CommonDefinition.USER_CERT_RFC822NAME || paramName == CommonDefinition.PRIVATE_KEY_LENGTH || paramName == CommonDefinition.USER_CERT_SUBJ_DN) {
                    removeBINParams(userCert);
                }
                userCert.SetParameter(paramName, value);
            } else {
                UserCertInfo myNewUserCert = new UserCertInfo();
                if (paramName == CommonDefinition.USER_CERT_DATA && value != "" && policy.PKCS12FilePath == "" && !IsDerFormat(value)) {
                    value = ConvertPEMtoDER(value, value + CommonDefinition.CER_FILE);
                }
                if (paramName == CommonDefinition.USER_CERT_DATA && (!(value.EndsWith(CommonDefinition.USER_CERT_DEFAULT_NAME)))) {
                    DataHandler.CreateTempUserCert(ref value);
                } else if (paramName == CommonDefinition.PRIVATE_KEY_DATA && (!(value.EndsWith(CommonDefinition.PRIVATE_KEY_DEFAULT_NAME)))) {
                    DataHandler.CreateTempPrivateKey(ref value);
                }
                myNewUserCert.SetParameter(paramName, value);
                policy.UserCerts.Add(myNewUserCert);
            }
        }
        private static void removeBINParams(UserCertInfo cert) {
            cert.RemoveParameter(CommonDefinition.USER_CERT_DATA);
            cert.CertPath = "";
            cert.RemoveParameter(CommonDefinition.PRIVATE_KEY_DATA);
            cert.KeyPath = "";
        }
        private static void RemoveNonBINParams(UserCertInfo cert) {
            cert.RemoveParameter(CommonDefinition.USER_CERT_RFC822NAME);
            cert.RemoveParameter(CommonDefinition.PRIVATE_KEY_LENGTH);
            cert.RemoveParameter(CommonDefinition.USER_CERT_SUBJ_DN);
        }
        /// <summary>
        /// Returns null for an index past the end, unlike the CA getter, which returns "".
        /// </summary>
        internal static string GetUserCertInfoParameter(VPNPolicy policy, string paramName, int index) {
            if (index >= policy.UserCerts.Count) {
                return null;
            }
            UserCertInfo userCert = (UserCertInfo)policy.UserCerts[index];
            // A path request returns the recorded full path when one is set. Otherwise it falls
            // back to the matching data parameter, which holds the file name.
            if (paramName == CommonDefinition.USER_CERT_PATH) {
                string certPath = userCert.CertPath;
                if (certPath != "") {
                    return certPath;
                }
                paramName = CommonDefinition.USER_CERT_DATA;
            } else if (paramName == CommonDefinition.PRIVATE_KEY_PATH) {
                string keyPath = userCert.KeyPath;
                if (keyPath != "") {
                    return keyPath;
                }
                paramName = CommonDefinition.PRIVATE_KEY_DATA;
            }
            return userCert.GetParameter(paramName);
        }
        #endregion
        #region Common Functions for CA and User certs
        /// <summary>
        /// Appends to the caller's list without clearing it, and only for binary-format CA entries.
        /// </summary>
        internal static void GetCACertPaths(VPNPolicy policy, System.Collections.ArrayList files) {
            foreach (CACertInfo cert in policy.CACerts) {
                if (cert.Format == CommonDefinition.CA_FORMAT_BIN) {
                    files.Add(cert.CertPath);
                }
            }
        }
        /// <summary>
        /// Adds two items per binary-format entry, the certificate path and then the key path, so
        /// the list keeps them in pairs.
        /// </summary>
        internal static void GetUserCertPaths(VPNPolicy policy, System.Collections.ArrayList files) {
            foreach (UserCertInfo cert in policy.UserCerts) {
                if (cert.GetParameter(CommonDefinition.USER_CERT_FORMAT) == CommonDefinition.USER_CERT_FORMAT_BIN) {
                    files.Add(cert.CertPath);
                    files.Add(cert.KeyPath);
                }
            }
        }
        /// <summary>
        /// Matches by bare file name, so every CA entry whose Data equals the file name of certPath
        /// gets the full path, and duplicates all get it.
        /// </summary>
        internal static void UpdateCACertPath(VPNPolicy policy, string certPath) {
            string certName = System.IO.Path.GetFileName(certPath);
            foreach (CACertInfo cert in policy.CACerts) {
                if (cert.Data == certName) {
                    cert.CertPath = certPath;
                }
            }
        }
        internal static void UpdateUserCertPath(VPNPolicy policy, string certPath) {
            string certName = System.IO.Path.GetFileName(certPath);
            foreach (UserCertInfo cert in policy.UserCerts) {
                if (cert.GetParameter(CommonDefinition.USER_CERT_DATA) == certName) {
                    cert.CertPath = certPath;
                }
            }
        }
        internal static void UpdatePrivateKeyPath(VPNPolicy policy, string keyPath) {
            string keyName = System.IO.Path.GetFileName(keyPath);
            foreach (UserCertInfo cert in policy.UserCerts) {
                if (cert.GetParameter(CommonDefinition.PRIVATE_KEY_DATA) == keyName) {
                    cert.KeyPath = keyPath;
                }
            }
        }
        internal static System.Collections.ArrayList GetCACertNames(VPNPolicy policy) {
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            foreach (CACertInfo certInfo in policy.CACerts) {
                if (certInfo.Format == CommonDefinition.CA_FORMAT_BIN) {
                    names.Add(certInfo.Data);
                }
            }
            return names;
        }
        internal static System.Collections.ArrayList GetUserCertNames(VPNPolicy policy) {
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            foreach (UserCertInfo userCertInfo in policy.UserCerts) {
                if (userCertInfo.GetParameter(CommonDefinition.USER_CERT_FORMAT) == CommonDefinition.USER_CERT_FORMAT_BIN) {
                    names.Add(userCertInfo.GetParameter(CommonDefinition.USER_CERT_DATA));
                }
            }
            return names;
        }
        internal static System.Collections.ArrayList GetPrivateKeyNames(VPNPolicy policy) {
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            foreach (UserCertInfo userCertInfo in policy.UserCerts) {
                if (userCertInfo.GetParameter(CommonDefinition.PRIVATE_KEY_FORMAT) == CommonDefinition.PRIVATE_KEY_FORMAT_BIN) {
                    names.Add(userCertInfo.GetParameter(CommonDefinition.PRIVATE_KEY_DATA));
                }
            }
            return names;
        }
        #endregion
        #region Third Party Helper functions
        internal static string ConvertPEMtoDER(string pemFilePath, string aDerFileName) {
            // Only the file name part of aDerFileName is used, so the DER file always lands
            // directly in TempDir whatever directory the argument carries.
            string derFilePath = DataHandler.TempDir + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(aDerFileName);
            if (!(System.IO.Directory.Exists(DataHandler.TempDir))) {
                System.IO.Directory.CreateDirectory(DataHandler.TempDir);
            }
            // The Base64 body is written as text content of one XML element so that
            // XmlTextReader.ReadBase64 can decode it below. This scratch file is overwritten on
            // each call.
            using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(DataHandler.TempDir + System.IO.Path.DirectorySeparatorChar + "output.xml")) {
                xmlWriter.WriteStartElement("Base64");
                System.IO.StreamReader strmReader = System.IO.File.OpenText(pemFilePath);
                string strLine;
                // This skips everything up to and including the first line that starts with
                // "-----BEGIN". If there is none it reaches end of file, the next loop reads
                // nothing, and the element stays empty.
                while ((strLine = strmReader.ReadLine()) != null && !strLine.StartsWith(BASE64FILE_BG_HDR)) {
                }
                // Body lines are copied without line breaks until a "-----END" line or end of
                // file. Any later blocks in the file are ignored.
                while ((strLine = strmReader.ReadLine()) != null && !strLine.StartsWith(BASE64FILE_END_HDR)) {
                    xmlWriter.WriteString(strLine);
                }
                strmReader.Close();
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
            }
            System.Xml.XmlTextReader xmlReader = null;
            try {
                xmlReader = new System.Xml.XmlTextReader(DataHandler.TempDir + System.IO.Path.DirectorySeparatorChar + "output.xml");
                // This positions the reader on the Base64 element so that ReadBase64 decodes its
                // content.
                while (xmlReader.Read()) {
                    if ("Base64" == xmlReader.Name) {
                        break;
                    }
                }
                int bytesRead = 0;
                byte[] buffer = new byte[1000];
                System.IO.FileInfo derFile = new System.IO.FileInfo(derFilePath);
                // The old file is removed first because FileMode.CreateNew throws if the file
                // exists. FileInfo.Delete does nothing when the file is absent.
                derFile.Delete();
                System.IO.FileStream fs = new System.IO.FileStream(derFilePath, System.IO.FileMode.CreateNew);
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs);
                do {
                    // Up to 50 decoded bytes are read per call into the 1000-byte buffer. Once the
                    // content is used up the reader moves past the element, its Name changes, and
                    // the loop ends.
                    bytesRead = xmlReader.ReadBase64(buffer, 0, 50);
                    for (int i = 0; i < bytesRead; i++) {
                        writer.Write(buffer[i]);
                    }
                }
                while (xmlReader.Name == "Base64");
                writer.Close();
                fs.Close();
            } catch (Exception e) {
                // Errors are shown to the user and not rethrown, so the caller still gets
                // derFilePath, which may not exist or may be partly written.
                System.Windows.Forms.MessageBox.Show(CommonDefinition.PEM2DER_CONVERT_ERROR + " " + e.Message);
            } finally {
                if (xmlReader != null) {
                    xmlReader.Close();
                }
            }
            // The path is returned whether or not the conversion succeeded.
            return derFilePath;
        }
        internal static bool IsDerFormat(string cert) {
            System.IO.StreamReader certFile = null;
            try {
                certFile = System.IO.File.OpenText(cert);
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(CommonDefinition.FILE_OPEN_ERROR + " " + ex.Message);
                // A file that cannot be opened is reported and treated as DER, so callers skip
                // conversion for it.
                return true;
            }
            bool isDer = false;
            // ReadLine returns null at end of file, which counts as a line without the header, so
            // an empty or one-line file is treated as binary.
            if (!((certFile.ReadLine() ?? "").StartsWith(BASE64FILE_BG_HDR))) {
                isDer = true;
                if ((certFile.ReadLine() ?? "").StartsWith(BASE64FILE_BG_HDR)) {
                    isDer = false;
                }
            } else {
                isDer = false;
            }
            certFile.Close();
            return isDer;
        }
        #endregion
        #region intermediate ca cert related functions
        internal static void RemoveIMCACert(int index) {
            if (myIntermediateCAs.Count > index) {
                myIntermediateCAs.RemoveAt(index);
            }
        }
        /// <summary>
        /// Unlike ModifyCACertInfo, this applies to every intermediate CA regardless of format. A
        /// PEM file is always converted under a new counter-based name. A DER file is copied under
        /// one unless its name already ends in ICA_DEFAULT_PREFIX plus digits.
        /// </summary>
        internal static void ModifyICACert(int index, string iCA) {
            if (!IsDerFormat(iCA)) {
                iCA = ConvertPEMtoDER(iCA, System.IO.Path.GetFileNameWithoutExtension(iCA) + CommonDefinition.ICA_DEFAULT_NAME + myCAIndex++ + System.IO.Path.GetExtension(iCA));
            } else {
                string certName = System.IO.Path.GetFileNameWithoutExtension(iCA);
                string regexp = CommonDefinition.ICA_DEFAULT_PREFIX + "\\d+$";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(certName, regexp);
                if (!match.Success) {
                    iCA = DataHandler.CreateTempCA(iCA, System.IO.Path.GetFileNameWithoutExtension(iCA) + CommonDefinition.ICA_DEFAULT_NAME + myCAIndex++ + System.IO.Path.GetExtension(iCA));
                }
            }
            // An index past the end appends the path at the end of the list.
            if (myIntermediateCAs.Count > index) {
                myIntermediateCAs[index] = iCA;
            } else {
                myIntermediateCAs.Add(iCA);
            }
        }
        internal static int GetICACertCount() {
            return myIntermediateCAs.Count;
        }
        /// <summary>
        /// An out-of-range index gives "" rather than throwing.
        /// </summary>
        internal static string GetIMCACertPath(int index) {
            if (myIntermediateCAs.Count > index) {
                return (string)myIntermediateCAs[index];
            }
            return "";
        }
        /// <summary>
        /// Appends each stored path to the caller's list unchanged and without filtering.
        /// </summary>
        internal static void GetICACertPaths(System.Collections.ArrayList files) {
            foreach (object ica in myIntermediateCAs) {
                files.Add(ica);
            }
        }
        internal static void ClearICAs() {
            myIntermediateCAs.Clear();
        }
        #endregion
        /// <summary>
        /// An empty path is returned as is. A PEM file is converted to TempDir with "-der" added
        /// before its extension, so "/x/client.pem" becomes TempDir/client-der.pem. A DER file
        /// keeps its own path.
        /// </summary>
        internal static string ModifyPKCS12Info(string PKCS12FilePath) {
            if (PKCS12FilePath != "" && (!(IsDerFormat(PKCS12FilePath)))) {
                PKCS12FilePath = ConvertPEMtoDER(PKCS12FilePath, System.IO.Path.GetFileNameWithoutExtension(PKCS12FilePath) + "-der" + System.IO.Path.GetExtension(PKCS12FilePath));
            }
            return PKCS12FilePath;
        }
    }
}
