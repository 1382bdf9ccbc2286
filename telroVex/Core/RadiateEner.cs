namespace telroVex.Core
{
    /// <summary>
    /// One emission line of a nuclide: its yield per decay and its energy, as read from the decay
    /// data file.
    /// </summary>
    public class RadiateEner
    {
        public double Yield;

        public double Energy;

        public RadiateEner(double yield, double energy)
        {
            Yield = yield;
            Energy = energy;
        }
    }
}
