using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// One record of a track: the particle kind (4 photon, 5 electron, anything else positron),
    /// its position, energy, zone number, weight and time (0 when the file carries no times).
    /// </summary>
    public class ParticleInfo
    {
        public int Kind { get; private set; }
        public Vector3d p { get; set; }
        public double Energy { get; private set; }
        public int Zone { get; private set; }
        public double Weight { get; private set; }
        public double LifeTime { get; private set; }

        public ParticleInfo(int kind, Vector3d p, double energy, int zone, double weight, double lifeTime)
        {
            Kind = kind;
            this.p = p;
            Energy = energy;
            Zone = zone;
            Weight = weight;
            LifeTime = lifeTime;
        }
    }

    /// <summary>One track: its records in the order of the file.</summary>
    public class ParticleInfos : List<ParticleInfo>
    {
    }

    /// <summary>
    /// One history: its tracks, the history number No from the "0 h" line and the latch from
    /// the closing "9 latch" line.
    /// </summary>
    public class ParticleHistory : List<ParticleInfos>
    {
        public int No;
        public int Latch;
    }
}
