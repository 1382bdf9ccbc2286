using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    public static class CGGlobals
    {
        /// <summary>
        /// The points in their order with repeats left out: a point within rounding (1e-9 of
        /// its size, or of 1 below that) of an earlier one is dropped.
        /// </summary>
        public static List<Vector3d> ToListWithNoDuplicate(List<Vector3d> points)
        {
            List<Vector3d> list = new List<Vector3d>();
            foreach (Vector3d p in points)
            {
                if (!list.Exists(q => (p - q).Length <= 1e-9 * Math.Max(1.0, Math.Max(p.Length, q.Length))))
                    list.Add(p);
            }
            return list;
        }
    }

    /// <summary>Orders vectors by their length.</summary>
    public class Vector3dLengthComparer : IComparer<Vector3d>
    {
        public int Compare(Vector3d x, Vector3d y)
        {
            return x.LengthSquared.CompareTo(y.LengthSquared);
        }
    }

    public static class GraphUtils
    {
        /// <summary>The point p transformed by m, p taken as a row vector with w = 1.</summary>
        public static Vector3d MxM(Vector3d p, Matrix4d m)
        {
            return Vector3d.TransformPosition(p, m);
        }
    }

    /// <summary>Volume slots of one zone.</summary>
    public class ZoneVolume
    {
        private double[] volume;

        public ZoneVolume(int slots)
        {
            volume = new double[slots];
        }

        public double GetVolume(int i)
        {
            return volume[i];
        }

        public void SetVolume(int i, double v)
        {
            volume[i] = v;
        }

        public void AddVolume(int i, double v)
        {
            volume[i] += v;
        }
    }

    /// <summary>The zones' volume slots, keyed by zone name.</summary>
    public class ZoneVolumes : Dictionary<string, ZoneVolume>
    {
    }
}
