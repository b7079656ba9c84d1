using System.Configuration;

namespace talteTro
{
    public partial class QB_DataControl
    {
        public delegate void Reload_QBDataListener(string releaseInf);

        public delegate void FileDownload_Completed_Listener(object item);

        /// <summary>
        /// The release server's base URL (appSetting "ReleaseServer" of the program's config file).
        /// </summary>
        public static string ReleaseServer = ConfigurationManager.AppSettings["ReleaseServer"];
    }
}
