using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// A body bounded by planes (RPP, BOX, WED, HEX, ARB and HAF): inside where
    /// Dot(normal, p) &lt; offset for every plane, the normal pointing outward.
    /// </summary>
    public abstract class PlaneGeometry : Geometry
    {
        private Vector3d[] norm;
        private double[] dist;

        protected PlaneGeometry(int number, params double[] data)
            : base(number, data)
        {
        }

        /// <summary>The point of Data starting at index i.</summary>
        protected Vector3d Point(int i)
        {
            return new Vector3d(Data[i], Data[i + 1], Data[i + 2]);
        }

        /// <summary>The outward normals and offsets of the bounding planes, from Data.</summary>
        protected abstract void GetPlanes(out Vector3d[] norm, out double[] dist);

        private void Planes()
        {
            if (norm == null) GetPlanes(out norm, out dist);
        }

        public override bool Inside(Vector3d p)
        {
            Planes();
            for (int i = 0; i < norm.Length; i++)
                if (Vector3d.Dot(norm[i], p) >= dist[i]) return false;
            return true;
        }

        /// <summary>
        /// The ray is inside every plane between the last plane it enters and the first it
        /// leaves; those two parameters are its crossings when the first comes before the second.
        /// </summary>
        public override List<double> Cross(Vector3d start, Vector3d dir)
        {
            Planes();
            double tin = double.NegativeInfinity;
            double tout = double.PositiveInfinity;
            for (int i = 0; i < norm.Length; i++)
            {
                double dn = Vector3d.Dot(norm[i], dir);
                double ds = dist[i] - Vector3d.Dot(norm[i], start);
                if (dn < 0.0) tin = Math.Max(tin, ds / dn);
                else if (dn > 0.0) tout = Math.Min(tout, ds / dn);
                else if (ds <= 0.0) return new List<double>();
            }
            List<double> t = new List<double>();
            if (tin < tout)
            {
                if (tin > 0.0) t.Add(tin);
                if (tout > 0.0 && !double.IsInfinity(tout)) t.Add(tout);
            }
            return t;
        }
    }

    /// <summary>
    /// A convex polyhedron given by the corners of its faces. Each face may run round either
    /// way: it is turned to face away from the mean of all face corners, which lies inside.
    /// </summary>
    public abstract class Polyhedron : PlaneGeometry
    {
        protected Polyhedron(int number, params double[] data)
            : base(number, data)
        {
        }

        /// <summary>The corners of each face, taken round the face in either direction.</summary>
        protected abstract List<Vector3d[]> Corners();

        /// <summary>The faces counter-clockwise seen from outside, and their outward normals.</summary>
        private List<Vector3d[]> Faces(out List<Vector3d> norms)
        {
            List<Vector3d[]> faces = Corners();
            Vector3d center = Vector3d.Zero;
            int count = 0;
            foreach (Vector3d[] f in faces)
                foreach (Vector3d v in f) { center += v; count++; }
            center /= count;
            norms = new List<Vector3d>();
            for (int i = 0; i < faces.Count; i++)
            {
                Vector3d[] f = faces[i];
                Vector3d n = Vector3d.Zero;
                for (int k = 2; k < f.Length; k++) n += Vector3d.Cross(f[k - 1] - f[0], f[k] - f[0]);
                if (Vector3d.Dot(n, f[0] - center) < 0.0)
                {
                    Array.Reverse(f);
                    n = -n;
                }
                norms.Add(n);
            }
            return faces;
        }

        protected override void GetPlanes(out Vector3d[] norm, out double[] dist)
        {
            List<Vector3d> norms;
            List<Vector3d[]> faces = Faces(out norms);
            norm = norms.ToArray();
            dist = new double[faces.Count];
            for (int i = 0; i < faces.Count; i++)
            {
                Vector3d c = Vector3d.Zero;
                foreach (Vector3d v in faces[i]) c += v;
                dist[i] = Vector3d.Dot(norm[i], c / faces[i].Length);
            }
        }

        public override void MakeSurface()
        {
            List<Vector3d> norms;
            Surf = Faces(out norms).ConvertAll(f => new Surface(f));
        }

        /// <summary>The faces of the prism swept by the polygon bottom along h.</summary>
        protected static List<Vector3d[]> Prism(Vector3d h, params Vector3d[] bottom)
        {
            int m = bottom.Length;
            Vector3d[] top = new Vector3d[m];
            List<Vector3d[]> faces = new List<Vector3d[]> { bottom, top };
            for (int k = 0; k < m; k++)
            {
                top[k] = bottom[k] + h;
                faces.Add(new Vector3d[] { bottom[k], bottom[(k + 1) % m], bottom[(k + 1) % m] + h, bottom[k] + h });
            }
            return faces;
        }
    }
}
