using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Galvaro
{
    /// <summary>
    /// File helpers for the APK slice download (ApkFileInfo, ApkSliceFileInfo).
    /// </summary>
    public static class FileUtils
    {
        public static void CheckDirAndCreateWhenNeeded(string strDir)
        {
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
        }

        public static void DeleteFile(string strFilePath)
        {
            if (File.Exists(strFilePath))
            {
                File.Delete(strFilePath);
            }
        }

        public static void DeleteDir(string strDir)
        {
            if (Directory.Exists(strDir))
            {
                Directory.Delete(strDir, true);
            }
        }

        /// <summary>
        /// Files directly in the folder whose extension is in the list, or, with bExclude, whose
        /// extension is not in it. Extensions compare without case, e.g. ".apktemp".
        /// </summary>
        public static string[] GetSpecifyFilesInFolder(string strDir, string[] arrExtensions, bool bExclude)
        {
            if (!Directory.Exists(strDir))
            {
                return new string[0];
            }

            List<string> lisFiles = new List<string>();
            foreach (string strFilePath in Directory.GetFiles(strDir))
            {
                bool bMatch = Array.Exists(arrExtensions, strExt => string.Equals(Path.GetExtension(strFilePath), strExt, StringComparison.OrdinalIgnoreCase));
                if (bMatch != bExclude)
                {
                    lisFiles.Add(strFilePath);
                }
            }

            return lisFiles.ToArray();
        }

        /// <summary>
        /// Lower-case hex MD5 of the file, or null when it cannot be read.
        /// </summary>
        public static string BuildFileMd5(string strFilePath)
        {
            try
            {
                using (FileStream stream = File.OpenRead(strFilePath))
                using (MD5 md5 = MD5.Create())
                {
                    return Convert.ToHexStringLower(md5.ComputeHash(stream));
                }
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
