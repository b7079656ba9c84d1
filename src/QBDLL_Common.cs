using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace QBDLL_Common
{
    public enum LanguageEnum
    {
        English,
        Chinese,
        Japanese
    }

    public enum ManualSync
    {
        Automatically,
        Manually
    }

    /// <summary>
    /// The program's language resources.
    /// </summary>
    public class MLanguage
    {
        private static readonly MLanguage instance = new MLanguage();

        public static MLanguage getInstance()
        {
            return instance;
        }

        public ResourceManager get_LocRM()
        {
            return talteTro.Main.LocRM;
        }

        /// <summary>
        /// The localized text of a resource name; a name the resources do not hold comes back as it is.
        /// </summary>
        public static string ltRsString(string name)
        {
            ResourceManager rm = instance.get_LocRM();
            return (rm == null ? null : rm.GetString(name)) ?? name;
        }
    }

    /// <summary>
    /// Data shared with the companion tools: the downloaded packages and the sync mode.
    /// </summary>
    public class MExternDataPool
    {
        private static readonly MExternDataPool instance = new MExternDataPool();
        private readonly List<string> bananas = new List<string>();
        private ManualSync manualSync = ManualSync.Automatically;

        public static MExternDataPool getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Registers the folder of a downloaded package.
        /// </summary>
        public void set_new_Bananas(string folder)
        {
            lock (bananas)
            {
                if (!bananas.Contains(folder))
                    bananas.Add(folder);
            }
        }

        public ManualSync get_Manual_Synchronous()
        {
            return manualSync;
        }
    }

    public static class SysControlColor
    {
        public static Color SelectedTabColor = Color.FromArgb(240, 240, 240);
        public static Color GridColor = Color.Gray;
        public static Color TabPageColor = Color.FromArgb(220, 220, 220);
        public static Color HeadForecolor = Color.Black;
    }
}
