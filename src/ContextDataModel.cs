/*
 * Holds the version-check flag and the main and UI camera references as settable properties.
 */
using UnityEngine;

namespace Galvaro
{
    public class ContextDataModel
    {
        public bool IsCheckVersion { get; set; } = false;
        public Camera MainCamera { get; set; }
        public Camera UICamera { get; set; }
    }
}
