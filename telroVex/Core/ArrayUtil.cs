namespace telroVex.Core
{
    public class ArrayUtil
    {
        /// <summary>
        /// Index of the smallest value; the first one when it occurs more than once.
        /// </summary>
        public static int MinValueIndex(int[] values)
        {
            int mi = 0;
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i] < values[mi]) mi = i;
            }
            return (mi);
        }

        /// <summary>
        /// The items joined by the separator.
        /// </summary>
        public static string ToLine(string[] items, char separator)
        {
            return (string.Join(separator.ToString(), items));
        }
    }
}
