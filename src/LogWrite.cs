/*
 * Holds three string properties with defaults and a public boolean field that starts as true; it
 * has no methods.
 */
using UnityEngine;
using System;

namespace Galvaro
{
    public class LogWrite
    {
        #region "Public Property"
        public string m_LogName { get; set; } = "DefaultSetting";
        public string m_LogPath { get; set; } = "";
        public string m_FileType { get; set; } = ".txt";
        public Boolean bLogWritOpen = true;

        #endregion

    }
}
