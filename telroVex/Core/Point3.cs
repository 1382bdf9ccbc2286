/*
 * A mutable point of three int components, read and written by index 0–2, with componentwise
 * addition and subtraction, in-place offsetting, Euclidean length and an array copy. Because it is
 * a struct, it is copied on assignment and when passed. Offset or the indexer setter therefore
 * changes only the copy it is called on.
 */
using System;

namespace telroVex.Core
{
    [Serializable]
    public struct Point3
    {
        /// <summary>
        /// The components that index 0, 1 and 2 read and write.
        /// </summary>
        private int mx;
        private int my;
        private int mz;

        public Point3(int x, int y, int z)
        {
            try
            {
                mx = x; my = y; mz = z;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// An index outside 0–2 throws in both get and set, with the message language taken from
        /// the En_Switch setting.
        /// </summary>
        public int this[int index]
        {
            get
            {
                try
                {
                    switch (index)
                    {
                        case 0:
                            return (mx);
                        case 1:
                            return (my);
                        case 2:
                            return (mz);
                        default:
                            System.Diagnostics.BooleanSwitch BooleanSwitch =
                                new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                            if (BooleanSwitch.Enabled == true)
                            {
                                throw (new Exception(string.Format("index number {0} is not valid.", index)));
                            }
                            else
                            {
                                throw (new Exception(string.Format("index番号{0}は無効です。", index)));
                            }
                    }
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    switch (index)
                    {
                        case 0:
                            mx = value; break;
                        case 1:
                            my = value; break;
                        case 2:
                            mz = value; break;
                        default:
                            System.Diagnostics.BooleanSwitch BooleanSwitch =
                                new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                            if (BooleanSwitch.Enabled == true)
                            {
                                throw (new Exception(string.Format("index number {0} is not valid.", index)));
                            }
                            else
                            {
                                throw (new Exception(string.Format("index番号{0}は無効です。", index)));
                            }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Componentwise, so (1, 2, 3) + (4, 5, 6) gives (5, 7, 9); operator − subtracts the same
        /// way, and both return a new point.
        /// </summary>
        public static Point3 operator +(Point3 pt, Point3 dp)
        {
            try
            {
                return (new Point3(pt.mx + dp.mx, pt.my + dp.my, pt.mz + dp.mz));
            }
            catch
            {
                throw;
            }
        }

        public static Point3 operator -(Point3 pt, Point3 dp)
        {
            try
            {
                return (new Point3(pt.mx - dp.mx, pt.my - dp.my, pt.mz - dp.mz));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The squares are summed as int before Math.Sqrt, so that sum must stay within int range;
        /// (3, 4, 0) gives 5.
        /// </summary>
        public double Length()
        {
            try
            {
                return (Math.Sqrt(mx * mx + my * my + mz * mz));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Changes this value in place, unlike operator +, which leaves both operands as they are.
        /// </summary>
        public void Offset(int dx, int dy, int dz)
        {
            try
            {
                mx += dx; my += dy; mz += dz;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a new array on each call, so writing to it leaves the point unchanged.
        /// </summary>
        public int[] GetArray()
        {
            try
            {
                int[] s = new int[3];
                s[0] = mx; s[1] = my; s[2] = mz;
                return (s);
            }
            catch
            {
                throw;
            }
        }
    }
}
