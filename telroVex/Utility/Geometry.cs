using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// One flat convex facet of a body's boundary. Vert holds its corners counter-clockwise seen
    /// from outside, Norm the outward normal at each corner.
    /// </summary>
    public class Surface
    {
        public Vector3d[] Vert;
        public Vector3d[] Norm;

        public Surface(Vector3d[] vert, Vector3d[] norm)
        {
            Vert = vert;
            Norm = norm;
        }

        /// <summary>
        /// A flat facet: every corner gets the normal of the plane the corners span in their
        /// order, so corners given counter-clockwise from outside give the outward normal.
        /// </summary>
        public Surface(params Vector3d[] vert)
        {
            Vector3d n = Vector3d.Cross(vert[1] - vert[0], vert[2] - vert[0]);
            n.Normalize();
            Vert = vert;
            Norm = new Vector3d[vert.Length];
            for (int i = 0; i < vert.Length; i++) Norm[i] = n;
        }
    }

    /// <summary>
    /// Base of the combinatorial geometry bodies. Data holds the parameters in the order of the
    /// CG input (and of the constructor); Surf the facets MakeSurface builds for drawing.
    /// </summary>
    public abstract class Geometry
    {
        public int Number;
        public double[] Data;
        public List<Surface> Surf;

        protected Geometry(int number, params double[] data)
        {
            Number = number;
            Data = data;
        }

        /// <summary>The body's keyword in the CG input ("RPP", "SPH", ...).</summary>
        public abstract string Name();

        /// <summary>Builds Surf from Data.</summary>
        public abstract void MakeSurface();

        /// <summary>Builds Surf for a body that has no size of its own; the others ignore range.</summary>
        public virtual void MakeSurface(double range)
        {
            MakeSurface();
        }

        /// <summary>How far the body's facets reach from the origin (0 without facets).</summary>
        public virtual double MaxLength
        {
            get
            {
                double max = 0.0;
                if (Surf == null) return max;
                foreach (Surface s in Surf)
                    foreach (Vector3d v in s.Vert)
                        max = Math.Max(max, v.Length);
                return max;
            }
        }

        /// <summary>Whether the point p lies inside the body.</summary>
        public abstract bool Inside(Vector3d p);

        /// <summary>
        /// The ray parameters t &gt; 0 at which start + t * dir crosses the body's boundary,
        /// in any order.
        /// </summary>
        public abstract List<double> Cross(Vector3d start, Vector3d dir);
    }
}
