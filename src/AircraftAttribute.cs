/*
 * Plain holder for three float properties; it has no logic.
 */
using UnityEngine;

namespace Galvaro
{
    public class AircraftAttribute
    {
        public float Attack { set; get; }
        public float Deference { set; get; }
        public float FiringSpeed { set; get; }
    }
}
