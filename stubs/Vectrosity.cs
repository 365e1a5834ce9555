// Stand-in for the Vectrosity line library: a line keeps its points and colour; drawing is the
// renderer's part and does nothing here.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public class VectorLine
    {
        public List<Vector3> points3;
        public Color color;

        public VectorLine(string name, List<Vector3> points, float width)
        {
            points3 = points;
        }

        public void Draw3D() { }
    }
}
