/*
 * Holds the latest game version, its update URL and whether the update is forced.
 */
using UnityEngine;

namespace Galvaro {
	public class VersionInfo {
		public bool ForceGameUpdate { get; set; }

		public string LatestGameVersion { get; set; }

		public string GameUpdateUrl { get; set; }
	}
}
