using System;

namespace telroVex.Core
{
    /// <summary>
    /// The periodic table: element symbols indexed by atomic number.
    /// </summary>
    public class Element
    {
        static readonly string[] Symbols = {
            null,
            "H", "He", "Li", "Be", "B", "C", "N", "O", "F", "Ne",
            "Na", "Mg", "Al", "Si", "P", "S", "Cl", "Ar", "K", "Ca",
            "Sc", "Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn",
            "Ga", "Ge", "As", "Se", "Br", "Kr", "Rb", "Sr", "Y", "Zr",
            "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd", "In", "Sn",
            "Sb", "Te", "I", "Xe", "Cs", "Ba", "La", "Ce", "Pr", "Nd",
            "Pm", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm", "Yb",
            "Lu", "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg",
            "Tl", "Pb", "Bi", "Po", "At", "Rn", "Fr", "Ra", "Ac", "Th",
            "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm",
            "Md", "No", "Lr", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds",
            "Rg", "Cn", "Nh", "Fl", "Mc", "Lv", "Ts", "Og" };

        /// <summary>
        /// Atomic number of an element symbol, ignoring case and surrounding blanks; -1 for an
        /// unknown symbol.
        /// </summary>
        public static int IndexOf(string symbol)
        {
            for (int i = 1; i < Symbols.Length; i++)
            {
                if (string.Compare(Symbols[i], symbol.Trim(), true) == 0) return (i);
            }
            return (-1);
        }

        /// <summary>
        /// Symbol of the element with that atomic number.
        /// </summary>
        public static string Name(int number)
        {
            return (Symbols[number]);
        }
    }
}
