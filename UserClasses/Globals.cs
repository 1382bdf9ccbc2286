/*
 * Static helpers that read and write user-scoped application settings holding the paths of four
 * EGS5 executables, one per work slot, and derive each slot's directory and file name from those
 * paths. Values set through the setters stay in memory until Save persists them. The nucgamma.dat
 * and nucbeta.dat paths are always built from slot 0's directory.
 */
using System.Windows.Forms ;
using System.IO;

namespace UserClasses
{
    public static class Globals
    {
        public const int MAX_GEOMBODY = 30;
        public const int MAX_BODY = 100;
        public const int MAX_WORKDIR = 4;
        public const int MAX_WORKFILE = 20;

        /// <summary>
        /// Persists the values of Properties.Settings.Default, including any EGS5Exe0 to EGS5Exe3
        /// paths assigned through this class.
        /// </summary>
        public static void Save()
        {
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Startup Directory
        /// </summary>
        public static string AppDir
        {
            // The trailing backslash lets callers append a file name directly.
            get { return Application.StartupPath + @"\"; }
        }

        public static string EGS5Exe0
        {
            get { return Properties.Settings.Default["EGS5Exe0"].ToString(); }
            set { Properties.Settings.Default["EGS5Exe0"] = value; }
        }

        public static string EGS5Exe1
        {
            get { return Properties.Settings.Default["EGS5Exe1"].ToString(); }
            set { Properties.Settings.Default["EGS5Exe1"] = value; }
        }
        public static string EGS5Exe2
        {
            get { return Properties.Settings.Default["EGS5Exe2"].ToString(); }
            set { Properties.Settings.Default["EGS5Exe2"] = value; }
        }
        public static string EGS5Exe3
        {
            get { return Properties.Settings.Default["EGS5Exe3"].ToString(); }
            set { Properties.Settings.Default["EGS5Exe3"] = value; }
        }

        /// <summary>
        /// Slots 1 to 3 select their own executable path, and any other value, such as 0, 4 or a
        /// negative number, falls back to EGS5Exe0. The result ends in a backslash, so NucGammaFile
        /// and NucBetaFile can append a file name to it.
        /// </summary>
        public static string EGS5Dir(int iWork)
        {
            if (iWork == 1) return Path.GetDirectoryName(EGS5Exe1) + @"\";
            if (iWork == 2) return Path.GetDirectoryName(EGS5Exe2) + @"\";
            if (iWork == 3) return Path.GetDirectoryName(EGS5Exe3) + @"\";
            return Path.GetDirectoryName(EGS5Exe0) + @"\";
        }
        /// <summary>
        /// Uses the same slot mapping as EGS5Dir: 1 to 3 pick their own path and every other number
        /// uses EGS5Exe0.
        /// </summary>
        public static string EGS5Name(int iWork)
        {
            if (iWork == 1) return Path.GetFileName(EGS5Exe1);
            if (iWork == 2) return Path.GetFileName(EGS5Exe2);
            if (iWork == 3) return Path.GetFileName(EGS5Exe3);
           return Path.GetFileName(EGS5Exe0);
        }

        public static string NucGammaFile
        {
            // Always taken from slot 0's executable directory, whichever slot is otherwise in use.
            get { return EGS5Dir(0)+@"nucgamma.dat"; }
        }

        public static string NucBetaFile
        {
            get { return EGS5Dir(0) + @"nucbeta.dat"; }
        }
    }
}
