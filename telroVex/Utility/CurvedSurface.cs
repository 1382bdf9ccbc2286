using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// Pieces shared by the curved bodies: the number of facets around a round face, the dual
    /// basis that turns a point into a body's own coordinates, and the quad grid of facets.
    /// </summary>
    internal static class CurvedSurface
    {
        /// <summary>Facets around a full circle.</summary>
        internal const int Div = 36;

        /// <summary>The vector d[i], d[i+1], d[i+2].</summary>
        internal static Vector3d Vec(double[] d, int i)
        {
            return new Vector3d(d[i], d[i + 1], d[i + 2]);
        }

        /// <summary>
        /// The dual basis of c0, c1, c2: d[i]·x is the coefficient of c[i] in x. Its vectors are
        /// also the rows of the inverse matrix, so Σ u[i]·d[i] is the normal of a surface mapped
        /// by c0, c1, c2 at the image of a point whose unit-space normal is u.
        /// </summary>
        internal static Vector3d[] Dual(Vector3d c0, Vector3d c1, Vector3d c2)
        {
            double det = Vector3d.Dot(c0, Vector3d.Cross(c1, c2));
            return new Vector3d[3] { Vector3d.Cross(c1, c2) / det, Vector3d.Cross(c2, c0) / det, Vector3d.Cross(c0, c1) / det };
        }

        /// <summary>Unit vectors a, b normal to h with a, b, h right-handed.</summary>
        internal static void Frame(Vector3d h, out Vector3d a, out Vector3d b)
        {
            Vector3d e = Vector3d.UnitX;
            if (Math.Abs(h.Y) <= Math.Abs(h.X) && Math.Abs(h.Y) <= Math.Abs(h.Z)) e = Vector3d.UnitY;
            else if (Math.Abs(h.Z) <= Math.Abs(h.X)) e = Vector3d.UnitZ;
            a = Vector3d.Cross(h, e);
            a.Normalize();
            b = Vector3d.Cross(h, a);
            b.Normalize();
        }

        /// <summary>
        /// Adds the facets (i,j), (i+1,j), (i+1,j+1), (i,j+1) of a grid of corners p with surface
        /// normals n. A corner equal to the one before it (a pole or an apex) is left out, so
        /// such a quad becomes a triangle.
        /// </summary>
        internal static void AddGrid(List<Surface> surf, Vector3d[,] p, Vector3d[,] n)
        {
            int[] di = { 0, 1, 1, 0 };
            int[] dj = { 0, 0, 1, 1 };
            for (int i = 0; i < p.GetLength(0) - 1; i++)
            {
                for (int j = 0; j < p.GetLength(1) - 1; j++)
                {
                    List<Vector3d> vert = new List<Vector3d>();
                    List<Vector3d> norm = new List<Vector3d>();
                    for (int k = 0; k < 4; k++)
                    {
                        Vector3d v = p[i + di[k], j + dj[k]];
                        if (vert.Count > 0 && (v == vert[vert.Count - 1] || (k == 3 && v == vert[0]))) continue;
                        vert.Add(v);
                        norm.Add(Vector3d.Normalize(n[i + di[k], j + dj[k]]));
                    }
                    surf.Add(new Surface(vert.ToArray(), norm.ToArray()));
                }
            }
        }
    }
}
