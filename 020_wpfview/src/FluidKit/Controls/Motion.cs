/*
 * Holds one item's pose, a rotation Angle about Axis plus an X, Y, Z offset. Members left unset
 * stay zero, Axis included.
 */
using System.Windows.Media.Media3D;

namespace FluidKit.Controls
{
    public struct Motion
    {
        public Vector3D Axis { get; set; }

        public double Angle { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}
