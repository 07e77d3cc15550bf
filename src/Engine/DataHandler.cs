/*
 * Moves VPN policy data between file dialogs, a shared temp folder and disk. Saving writes the
 * policy and info text files next to the chosen .vpn path and records their paths, so CompressFile
 * can zip them into the archive and DeleteTempFiles can remove them afterwards. Loading takes
 * either a .vpn zip or a plain policy file. A zip is extracted into the static temp folder, and
 * each entry is handed to the policy by its file ending. The static helpers copy certificates and
 * keys into that same folder, so a constructor call must come first to set it.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

using  VPNPolicyTool.Policy;

namespace VPNPolicyTool.Engine
{
    /// <summary>
    /// Most failures are shown in a message box and turned into false, "" or an early exit rather
    /// than thrown to the caller.
    /// </summary>
    class DataHandler
    {
        /// <summary>
        /// Set by writeToFile only for names ending in the policy extension. DeleteTempFiles
        /// deletes whatever path it holds.
        /// </summary>
        public string polFilePath;
        public string pinFilePath;
        /// <summary>
        /// Start folder for the open dialog: the working directory, or its GatewayProfiles
        /// subfolder when that exists.
        /// </summary>
        private string myGatewayProfilesDir;
        /// <summary>
        /// Static, so every instance and every static helper shares it. It is assigned only in the
        /// constructor, so it stays null until a DataHandler has been built.
        /// </summary>
        private static string TempDirectory;

        public DataHandler()
        {
            // on start of the application - ensure temp directory is empty
            TempDirectory = Environment.CurrentDirectory + "\\temp";
            // Clears only a folder that already exists. A missing folder is created later by
            // DecompressVPNFile or by the temp-copy helpers.
            ClearTempDirectory();

            myGatewayProfilesDir = Environment.CurrentDirectory;

            if (Directory.Exists(myGatewayProfilesDir + "\\GatewayProfiles"))
            {
                myGatewayProfilesDir += "\\GatewayProfiles";
            }
        }

        // let user select target file - send policy to GenerateVPNFile - user compresses volatile files
        public string CreateTempFiles(VPNPolicy policy)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.FilterIndex = 2;
            saveFileDlg.RestoreDirectory = true;
            // The suggested file name is the policy name followed by the VPN extension.
            saveFileDlg.FileName = policy.PolicyName + CommonDefinition.VPN_FILE;
            saveFileDlg.Filter = "vpn files (*.vpn)|*.vpn";

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // must not be relative because it might save not to a subdir!! (bug found!)
                string policyFolder = Path.GetDirectoryName(saveFileDlg.FileName) + "\\";
                // Both files take the policy name, not the chosen file name. Picking "x.vpn" for
                // policy "Office" writes Office plus the POL extension and Office plus the PIN
                // extension into x.vpn's folder.
                writeToFile(policy.GetPolicyFileContent(), policyFolder + policy.PolicyName + CommonDefinition.POL_FILE);
                writeToFile(policy.GetInfoFileContent(), policyFolder + policy.PolicyName + CommonDefinition.PIN_FILE);
            }
            else
            {
                // Cancel writes nothing and returns "", which callers must treat as aborted.
                return "";
            }
            // Only the target path is returned. The archive itself is built later by CompressFile.
            return saveFileDlg.FileName;
        }

        private void writeToFile(string data, string fileName)
        {
            // The false argument overwrites any existing file. The text is written in a fixed code
            // page instead of the StreamWriter default of UTF-8.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding(28591));

            sw.WriteLine(data);
            sw.Close();

            // Because CreateTempFiles writes both kinds, after a save both path fields point at
            // the newest pair.
            if (fileName.EndsWith(CommonDefinition.POL_FILE))
            {
                polFilePath = fileName;
            }
            if (fileName.EndsWith(CommonDefinition.PIN_FILE))
            {
                pinFilePath = fileName;
            }
        }

        /// <summary>
        /// Returns true once a file has been read. It returns false on cancel, or on any exception
        /// after showing its message.
        /// </summary>
        public bool ReadPolicyFromFile(VPNPolicy policy)
        {
            Stream polFile = null;

            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.InitialDirectory = myGatewayProfilesDir;
            openFileDlg.Filter = "vpn files (*.vpn, *.pol)|*.vpn;*.pol";

            openFileDlg.FilterIndex = 2;
            openFileDlg.RestoreDirectory = true;

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // VPN profiles start
                    if (openFileDlg.FileName.EndsWith(CommonDefinition.VPN_FILE))
                    {
                        // The .vpn case is checked before any stream is opened, because
                        // DecompressVPNFile opens the file itself. EndsWith is case-sensitive, so
                        // an ending that differs only in case falls through to the plain read.
                        return DecompressVPNFile(openFileDlg.FileName, policy);
                    }
                    // VPN profiles end

                    if ((polFile = openFileDlg.OpenFile()) != null)
                    {
                        // Disposes the stream after parsing, even if ReadPolicyFile throws.
                        using (polFile)
                        {
                            policy.ReadPolicyFile(polFile);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from opening, unzipping or parsing all end up here as a message and
                    // false.
                    MessageBox.Show(ex.Message);                    
                    return false;
                }
                return true;
            }
            return false;
        }

        // A different read method, that doesn't need user to enter file path... used for load configuration files
        internal bool ReadPolicyFromFile(VPNPolicy policy, string fileName)
        {
            // Unlike the dialog version, a name with neither ending returns false without any
            // message.
            try
            {
                // VPN profiles start
                if (fileName.EndsWith(CommonDefinition.VPN_FILE))
                {
                    return DecompressVPNFile(fileName, policy);
                }
                // VPN profiles end
                else if (fileName.EndsWith(CommonDefinition.POL_FILE))
                {
                    policy.ReadPolicyFile(File.Open(fileName, FileMode.Open));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        // call when following policy generation to V30ML
        internal void DeleteTempFiles()
        {
            // Delete the temp files
            File.Delete(polFilePath);
            // Expects CreateTempFiles to have run. If no save has happened, the paths are null and
            // File.Delete throws ArgumentNullException.
            File.Delete(pinFilePath);
        }

        // VPN profiles start
        public void CompressFile(ArrayList fileNames, string targetFile)
        {
            // One checksum object serves every entry and is reset before each one.
            Crc32 CRC = new Crc32();
            // File.Create truncates any existing archive at the target path.
            ZipOutputStream outFile = new ZipOutputStream(File.Create(targetFile));
            // Deflate level on the 0–9 scale, where higher means smaller output and slower
            // compression.
            outFile.SetLevel(6);
            try
            {
                foreach (string fileName in fileNames)
                {
                    // Null and empty names are skipped silently, so an unset path field in the
                    // list adds no entry.
                    if (fileName != null && fileName != "")
                    {
                        FileStream sourceFile = File.OpenRead(fileName);
                        // Each file is read whole into a buffer of its own length.
                        byte[] buffer = new byte[sourceFile.Length];
                        sourceFile.Read(buffer, 0, buffer.Length);

                        // Entries are stored flat, under the file name only. Two sources with the
                        // same name in different folders therefore produce duplicate entry names.
                        ZipEntry entry = new ZipEntry(Path.GetFileName(fileName));

                        entry.DateTime = DateTime.Now;
                        entry.Size = sourceFile.Length;
                        sourceFile.Close();
                        CRC.Reset();
                        CRC.Update(buffer);
                        // Size and Crc are set before PutNextEntry, so the entry header carries
                        // both values.
                        entry.Crc = CRC.Value;
                        outFile.PutNextEntry(entry);
                        outFile.Write(buffer, 0, buffer.Length);
                    }
                }
                // close archive
                outFile.Finish();
                outFile.Close();
            }
            catch (Exception ex)
            {
                // On failure the partial archive is finished, closed and deleted, so no
                // half-written .vpn is left behind. The caller gets no return value; only the
                // message box reports the failure.
                MessageBox.Show(ex.Message);

                // close archive and delete tmp file
                outFile.Finish();
                outFile.Close();
                File.Delete(targetFile);
            }
        }

        /// <summary>
        /// Always returns true when extraction finishes. An exception instead propagates to
        /// ReadPolicyFromFile, which shows it.
        /// </summary>
        private bool DecompressVPNFile(string sourceFile, VPNPolicy policy)
        {
            ZipInputStream profileFile = new ZipInputStream(File.Open(sourceFile, FileMode.Open));
            ZipEntry theEntry = null;

            // create a temp directory
            System.IO.Directory.CreateDirectory(TempDirectory);

            // Holds the certificate and key paths so they can be matched against the policy after
            // the archive is closed.
            ArrayList readFiles = new ArrayList();
            FileStream streamWriter = null;
            // The archive and the entry being written are closed even when a corrupt entry or a
            // parse error ends the read early.
            try
            {
                while ((theEntry = profileFile.GetNextEntry()) != null)
                {
                    // GetFileName drops any folders inside the entry name, so every entry lands
                    // directly in the temp folder. Entries with the same name overwrite each
                    // other, and the last one wins.
                    string name = TempDirectory + "\\" + Path.GetFileName(theEntry.Name);
                    // Overwrites files left behind by earlier loads.
                    streamWriter = File.Create(name);

                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Reads the current entry's decompressed bytes in 2048-byte chunks. A
                        // return of 0 marks the end of that entry, not of the whole archive.
                        size = profileFile.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    streamWriter.Close();

                    // Policy and info files are parsed at once. PKCS12 and VPC files only have
                    // their paths recorded, and the certificate and key kinds are deferred. Any
                    // other entry is extracted but otherwise ignored.
                    if (name.EndsWith(CommonDefinition.POL_FILE))
                    {
                        policy.ReadPolicyFile(File.OpenRead(name));
                    }
                    else if (name.EndsWith(CommonDefinition.PIN_FILE))
                    {
                        policy.GetPolicyInformation(File.OpenRead(name));
                    }
                    else if (name.EndsWith(CommonDefinition.PKCS12_FILE))
                    {
                        policy.PKCS12FilePath = name;
                    }
                    else if (name.EndsWith(CommonDefinition.VPC_FILE))
                    {
                        policy.VPCFilePath = name;
                    }
                    else if (name.EndsWith(CommonDefinition.CER_FILE) || name.EndsWith(CommonDefinition.DER_FILE)
                        || name.EndsWith(CommonDefinition.KEY_FILE) || name.EndsWith(CommonDefinition.PEM_FILE))
                    {
                        readFiles.Add(name);
                    }
                }
            }
            finally
            {
                // Closes the entry writer again in case an exception hit mid-entry. Closing a
                // FileStream that is already closed has no effect.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                profileFile.Close();
            }
            
            // Reached only after a complete read, because an exception skips it.
            UpdateCertPaths(readFiles, policy);
            return true;
        }

         /// <summary>
         /// Matches extracted files to the policy by bare file name, using name lists fetched once
         /// before the loop. Any file matching none of the three lists is added as an additional CA
         /// at the current ICA count.
         /// </summary>
         private void UpdateCertPaths(ArrayList certFiles, VPNPolicy policy)
         {
             ArrayList caCertNames = CertManager.GetCACertNames(policy);
             ArrayList userCertNames = CertManager.GetUserCertNames(policy);
             ArrayList privateKeyNames = CertManager.GetPrivateKeyNames(policy);

             foreach (string certFile in certFiles)
             {
                 // Order matters: a name found in several lists counts as a CA first, then as a
                 // user certificate, then as a private key.
                 if (caCertNames.Contains(Path.GetFileName(certFile)))
                 {
                     CertManager.UpdateCACertPath(policy, certFile);
                 }
                 else if (userCertNames.Contains(Path.GetFileName(certFile)))
                 {
                     CertManager.UpdateUserCertPath(policy, certFile);
                 }
                 else if (privateKeyNames.Contains(Path.GetFileName(certFile)))
                 {
                     CertManager.UpdatePrivateKeyPath(policy, certFile);
                 }
                 else
                 {
                     // Additional CA
                     CertManager.ModifyICACert(CertManager.GetICACertCount(), certFile);
                 }
             }            
         }
         // VPN profiles end

         internal static string TempDir
         {
             // Null until a DataHandler has been constructed.
             get { return DataHandler.TempDirectory; }
         }      
      
         internal static void ClearTempDirectory()
         {
             // Clear the Old Temporary Files
             try
             {
                 // When TempDir is null, Directory.Exists returns false and nothing is cleared. A
                 // delete that fails partway leaves some old files in place and shows the error.
                 if (Directory.Exists(TempDir))
                 {
                     Directory.Delete(TempDir, true);
                     Directory.CreateDirectory(TempDir);
                 }
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
         }

         /// <summary>
         /// Returns the path of the copy, or "" when the copy failed.
         /// </summary>
         internal static string CreateTempCA(string oldCertName, string tempCertName)
         {
             string certPath = "";
             try
             {
                 if (!Directory.Exists(TempDir))
                     Directory.CreateDirectory(TempDir);

                 // Keeps the caller's temp name, and the true argument lets a repeated copy
                 // replace the earlier one.
                 certPath = TempDir + "\\" + tempCertName;
                 File.Copy(oldCertName, certPath, true);
             }
             catch (Exception ex)
             {
                 MessageBox.Show(CommonDefinition.CA_CREATE_ERROR + " " + ex.Message);
             }
             return certPath;
         }

         // for importing. puts the new file it in the temp folder and updates the path
         internal static void CreateTempUserCert(ref string certPath)
         {
             // On failure the ref argument is overwritten with "", so the caller loses the
             // original path.
             string newCertPath = "";
             try
             {
                 if (!Directory.Exists(TempDir))
                     Directory.CreateDirectory(TempDir);

                 string certName = Path.GetFileNameWithoutExtension(certPath);
                 // For example, a cert at C:\certs\gw.cer is copied to TempDir\gw- followed by the
                 // user cert default name.
                 newCertPath = TempDir + "\\" + certName + "-" + CommonDefinition.USER_CERT_DEFAULT_NAME;
                 File.Copy(certPath, newCertPath, true);
             }
             catch (Exception ex)
             {
                 MessageBox.Show(CommonDefinition.USER_CERT_CREATE_ERROR + " " + ex.Message);
             }

             certPath = newCertPath;
         }

        // VPN profiles start
        internal static void CreateTempPrivateKey(ref string keyPath)
        {
            string newKeyPath = "";
            try
            {
                if (!Directory.Exists(TempDir))
                    Directory.CreateDirectory(TempDir);

                string certName = Path.GetFileNameWithoutExtension(keyPath);
                // Same scheme as for user certs, but with the private key default name after the
                // hyphen.
                newKeyPath = TempDir + "\\" + certName+ "-" + CommonDefinition.PRIVATE_KEY_DEFAULT_NAME;
                File.Copy(keyPath, newKeyPath, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonDefinition.PRIVATE_KEY_CREATE_ERROR + " " + ex.Message);
            }
            // As with the certificate helper, a failed copy leaves keyPath set to "".
            keyPath = newKeyPath;
        }
        // VPN profiles end

    }
}
