using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>The bodies of a geometry.</summary>
    public class Geometrys : List<Geometry>
    {
        /// <summary>Every point where the ray from start along dir crosses a body, ahead of start.</summary>
        public List<Vector3d> Intersection(Vector3d start, Vector3d dir)
        {
            List<Vector3d> points = new List<Vector3d>();
            foreach (Geometry g in this)
                foreach (double t in g.Cross(start, dir))
                    points.Add(start + t * dir);
            return points;
        }

        /// <summary>The extent of the views and checks: the largest MaxLength of the bodies.</summary>
        public double MaxRange()
        {
            double max = 0.0;
            foreach (Geometry g in this) max = Math.Max(max, g.MaxLength);
            return max;
        }

        /// <summary>Whether p is inside each body, by body number.</summary>
        internal Dictionary<int, bool> Inside(Vector3d p)
        {
            Dictionary<int, bool> inside = new Dictionary<int, bool>();
            foreach (Geometry g in this) inside[g.Number] = g.Inside(p);
            return inside;
        }
    }

    /// <summary>
    /// Signed body numbers that all hold at once: +n inside body n, -n outside it.
    /// </summary>
    public class ZoneFine : List<int>
    {
        public ZoneFine(int[] bodies)
            : base(bodies)
        {
        }

        /// <summary>Whether every entry holds, given the inside flags by body number.</summary>
        internal bool Inside(Dictionary<int, bool> inside)
        {
            foreach (int n in this)
                if (inside[Math.Abs(n)] != (n > 0)) return false;
            return true;
        }
    }

    /// <summary>A zone: the union ("OR") of its ZoneFines, with its name and material.</summary>
    public class Zone : List<ZoneFine>
    {
        public string Name;
        public int Material;

        public Zone(string name, int material)
        {
            Name = name;
            Material = material;
        }

        /// <summary>Whether any of the ZoneFines holds, given the inside flags by body number.</summary>
        internal bool Inside(Dictionary<int, bool> inside)
        {
            foreach (ZoneFine zf in this)
                if (zf.Inside(inside)) return true;
            return false;
        }
    }

    /// <summary>The zones of a geometry and the bodies they are made of.</summary>
    public class Zones : List<Zone>
    {
        public Geometrys Geoms = new Geometrys();

        /// <summary>The names of every zone holding p.</summary>
        public List<string> Search(Vector3d p)
        {
            Dictionary<int, bool> inside = Geoms.Inside(p);
            List<string> names = new List<string>();
            foreach (Zone z in this)
                if (z.Inside(inside)) names.Add(z.Name);
            return names;
        }

        /// <summary>The material of the zone of that name.</summary>
        public int SearchMaterial(string name)
        {
            return Find(z => z.Name == name).Material;
        }

        /// <summary>The extent of the views and checks, from the bodies' MaxLength.</summary>
        public double MaxRange()
        {
            return Geoms.MaxRange();
        }
    }
}
