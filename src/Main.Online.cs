using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// The release info (download key -> version name) becomes the packages to compare; the new ones download one by one.
        /// </summary>
        private void QB_Reload_QBData(string releaseInf)
        {
            Dictionary<string, QB_DataControl.QbVersion> newQBData = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(releaseInf)
                .ToDictionary(p => p.Key, p => new QB_DataControl.QbVersion(p.Value));
            QB_DataControl.Instance().QBDataCompare(newQBData);
            QB_DataControl.Instance().Next_VType_DL_ThreadPool();
        }

        private void QB_FileDownload_Completed(object item)
        {
            QB_DataControl.Instance().Next_VType_DL_ThreadPool();
        }
    }
}
