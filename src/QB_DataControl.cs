/*
 * Keeps the known package versions and a queue of package downloads, reached through a single
 * instance, and runs the downloads one at a time with a WebClient on worker threads. QBDataCompare
 * turns a dictionary of versions into queued DL_Items. DownloadNextItem takes the next item,
 * prepares its folder and starts an asynchronous file download. The progress and completion
 * handlers update the optional progress bar and label and raise FileDownload_CompletedEvent.
 * VType_DL_status and CurDLItem are shared between those steps and decide whether the next
 * download may start. Initial must create the instance before Instance can return it.
 */
using MTCommand;
using QBDLL_Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace talteTro
{
    public partial class QB_DataControl
    {
        /// <summary>
        /// Status codes written through Analyze_XML's ref parameter.
        /// </summary>
        public static int QB_NonDetect_VerFile = 160;
        public static int QB_VerFile_Error = 161;
        public static int QB_VerFileAnalyzeCompleted = 162;
        /// <summary>
        /// Built once from the application's startup folder and read by Load_ReleaseInfFile.
        /// </summary>
        public static string ReleaseInfPath = Path.Combine(Application.StartupPath, "mCache", "Banana", "Release_inf.json");
        public static string QBPackage_Path = "QBPackage";
        /// <summary>
        /// Pending downloads in first-in, first-out order.
        /// </summary>
        private Queue<QB_DataControl.DL_Item> VType_DL_Queue;
        /// <summary>
        /// Static, so it is shared by all instances. Each constructor call replaces it, and
        /// DownloadNextItem clears it when the first detail is "0".
        /// </summary>
        public static Dictionary<string, QB_DataControl.QbVersion> QBVer_Dict;
        public static QB_DataControl.QbVersion CurSelectedQBVer;
        private static QB_DataControl instance;
        private System.Net.WebClient ForceDLClient;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.Label mLabel;
        /// <summary>
        /// The two values of VType_DL_status.
        /// </summary>
        private static int DL_IDLE = 0, DL_Running = 1;
        private int VType_DL_status;
        /// <summary>
        /// The item most recently dequeued. It is not cleared after completion, so RepeatCheck
        /// keeps matching it afterwards.
        /// </summary>
        private QB_DataControl.DL_Item CurDLItem;
        public static int fst_Empty = 0, fst_Downloading = 1, fst_Exists = 2;
        public event QB_DataControl.Reload_QBDataListener Reload_QBDataEvent;
        public event QB_DataControl.FileDownload_Completed_Listener FileDownload_CompletedEvent;
        public void setProcessBar(System.Windows.Forms.ProgressBar processbar)
        {
            this.mProgressBar = processbar;
        }
        public void setInfoLabel(System.Windows.Forms.Label label)
        {
            this.mLabel = label;
        }
        /// <summary>
        /// Returns null until Initial has run.
        /// </summary>
        public static QB_DataControl Instance()
        {
            return QB_DataControl.instance;
        }
        /// <summary>
        /// Creates the instance only on the first call and returns it. Later calls return null, so
        /// callers then need Instance.
        /// </summary>
        public static QB_DataControl Initial()
        {
            if (QB_DataControl.instance == null)
            {
                QB_DataControl.instance = new QB_DataControl();
                return QB_DataControl.instance;
            }
            return null;
        }
        /// <summary>
        /// No handler can be subscribed yet when Load_ReleaseInfFile runs here, so in this call the
        /// file is read but not passed on.
        /// </summary>
        public QB_DataControl()
        {
            this.VType_DL_Queue = new Queue<QB_DataControl.DL_Item>();
            QB_DataControl.QBVer_Dict = new Dictionary<string, QB_DataControl.QbVersion>();
            this.VType_DL_status = QB_DataControl.DL_IDLE;
            this.Load_ReleaseInfFile();
        }
        /// <summary>
        /// Reads the whole file as text and hands it to Reload_QBDataEvent handlers. Nothing
        /// happens when the file is missing.
        /// </summary>
        public void Load_ReleaseInfFile()
        {
            if (File.Exists(QB_DataControl.ReleaseInfPath))
            {
                string releaseInf = File.ReadAllText(QB_DataControl.ReleaseInfPath);
                if (this.Reload_QBDataEvent != null)
                {
                    this.Reload_QBDataEvent(releaseInf);
                }
            }
        }
        /// <summary>
        /// New keys are queued under QBPackage/qbp_&lt;key&gt;/&lt;QBVerName&gt;. A key that
        /// RepeatCheck finds is handled only when the downloader is idle and no queued item holds
        /// it, which means it matched CurDLItem. In that case the old folder is deleted and the key
        /// is queued again. For example, key "a/p_x_y/r1" gives packageName "p_x_y", release "r1"
        /// and namePrefix "x", so qbp_a/p_x_y/r1/x_r1 is deleted. Keys with fewer than two '/'
        /// segments, or whose package segment has no '_', throw IndexOutOfRangeException.
        /// </summary>
        public void QBDataCompare(Dictionary<string, QB_DataControl.QbVersion> NewBQData)
        {
            foreach (KeyValuePair<string, QB_DataControl.QbVersion> current in NewBQData)
            {
                string key = current.Key;
                QB_DataControl.QbVersion value = current.Value;
                if (!this.RepeatCheck(key))
                {
                    string folderpath = Path.Combine(Application.StartupPath, QB_DataControl.QBPackage_Path, "qbp_" + key, value.QBVerName);
                    this.set_Vtype_Download(folderpath, key);
                }
                else if (this.VType_DL_status == QB_DataControl.DL_IDLE && !this.VType_DL_Queue.Any(item => item.WebDL_Path.Contains(key)))
                {
                    string[] keyParts = key.Split('/');
                    string packageName = keyParts[keyParts.Length - 2];
                    string release = keyParts[keyParts.Length - 1];
                    string[] nameParts = packageName.Split('_');
                    string namePrefix = nameParts[nameParts.Length - 2];
                    string path = Path.Combine(Application.StartupPath, QB_DataControl.QBPackage_Path, "qbp_" + key, namePrefix + "_" + release);
                    this.DelStoreDirectory(path);
                    string newFolderpath = Path.Combine(Application.StartupPath, QB_DataControl.QBPackage_Path, "qbp_" + key, value.QBVerName);
                    this.set_Vtype_Download(newFolderpath, key);
                }
            }
        }
        /// <summary>
        /// CreateDirectory returns the folder and creates it if missing, so Exists is true and the
        /// folder is removed either way. Subfolders are deleted recursively and files one by one,
        /// and then the empty folder itself is deleted.
        /// </summary>
        private void DelStoreDirectory(string folderpath)
        {
            DirectoryInfo directoryInfo = Directory.CreateDirectory(folderpath);
            if (directoryInfo.Exists)
            {
                foreach (FileSystemInfo fileSystemInfo in directoryInfo.GetFileSystemInfos())
                {
                    if (fileSystemInfo is DirectoryInfo)
                    {
                        Directory.Delete(fileSystemInfo.FullName, true);
                    }
                    else
                    {
                        fileSystemInfo.Delete();
                    }
                }
                directoryInfo.Delete();
            }
        }
        /// <summary>
        /// Always reports QB_NonDetect_VerFile and returns null; filepath is not read.
        /// </summary>
        public Dictionary<string, QB_DataControl.QbVersion> Analyze_XML(string filepath, ref int status)
        {
            status = QB_DataControl.QB_NonDetect_VerFile;
            return null;
        }
        /// <summary>
        /// Clears only pending items; a running download carries on.
        /// </summary>
        public void RemoveAll_Vtype_Download()
        {
            this.VType_DL_Queue.Clear();
        }
        public void set_Vtype_Download(string folder, string dlpath)
        {
            QB_DataControl.DL_Item item = new QB_DataControl.DL_Item(folder, dlpath);
            this.VType_DL_Queue.Enqueue(item);
        }
        /// <summary>
        /// Both tests are substring matches: the current item is matched on Folder_Path and queued
        /// items on WebDL_Path. A key that is part of a longer key therefore also counts as
        /// present.
        /// </summary>
        private bool RepeatCheck(string dlpath)
        {
            if (this.CurDLItem != null && this.CurDLItem.Folder_Path.Contains(dlpath))
            {
                return true;
            }
            foreach (QB_DataControl.DL_Item current in this.VType_DL_Queue)
            {
                if (current.WebDL_Path.Contains(dlpath))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Each call starts a new thread. DownloadNextItem returns at once when the queue is empty
        /// or a download is running.
        /// </summary>
        public void Next_VType_DL_ThreadPool()
        {
            Thread thread = new Thread(new ParameterizedThreadStart(this.DownloadNextItem));
            thread.Start();
        }
        /// <summary>
        /// The percentage is captured in a DownloadHandler and posted to the bar's UI thread with
        /// BeginInvoke, and any exception from posting is ignored. The 200 ms sleep blocks the
        /// thread that raised the event after each report.
        /// </summary>
        private void ForceDLClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            QB_DataControl.DownloadHandler handler = new QB_DataControl.DownloadHandler();
            handler.owner = this;
            handler.e = e;
            try
            {
                if (this.mProgressBar != null)
                {
                    this.mProgressBar.BeginInvoke(new EventHandler(handler.RaiseProgress));
                }
            }
            catch
            {
            }
            try
            {
                Thread.Sleep(200);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Marks the downloader idle first so that a later DownloadNextItem can start. It then
        /// reports success or failure on the label and resets the bar. On success the item's folder
        /// goes to set_new_Bananas. FileDownload_CompletedEvent is raised in both cases with
        /// CurDLItem. DownloadNextItem also calls this directly with the caught exception.
        /// </summary>
        private void ForceDLClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.VType_DL_status = QB_DataControl.DL_IDLE;
            if (e.Error == null)
            {
                if (this.mLabel != null)
                {
                    SafeInvoke.Invoke(this.mLabel, delegate { this.mLabel.Text = MLanguage.ltRsString("SuccessfulUpgrade"); });
                }
                if (this.mProgressBar != null)
                {
                    SafeInvoke.Invoke(this.mProgressBar, delegate { this.mProgressBar.Value = 0; });
                }
                if (this.CurDLItem != null)
                {
                    MExternDataPool.getInstance().set_new_Bananas(this.CurDLItem.Folder_Path);
                }
            }
            else
            {
                if (this.mLabel != null)
                {
                    SafeInvoke.Invoke(this.mLabel, delegate { this.mLabel.Text = MLanguage.ltRsString("UpgradeFailed"); });
                }
                if (this.mProgressBar != null)
                {
                    SafeInvoke.Invoke(this.mProgressBar, delegate { this.mProgressBar.Value = 0; });
                }
            }
            if (this.FileDownload_CompletedEvent != null)
            {
                this.FileDownload_CompletedEvent(this.CurDLItem);
            }
        }
        private void ShowUploadingJson(object s)
        {
            SafeInvoke.Invoke(this.mLabel, delegate { this.mLabel.Text = MLanguage.ltRsString("UploadingJSON"); });
        }
        private void FillProgressBar(object a, EventArgs d)
        {
            this.mProgressBar.Value = this.mProgressBar.Maximum;
        }
        /// <summary>
        /// Proceeds only when items are queued and no download is running. It marks the downloader
        /// running, dequeues, creates a client with both handlers, and makes sure the folder
        /// exists. The bar then goes to 20 and then full under the JSON label. Next it reads the
        /// model details from the folder, clears QBVer_Dict when the first detail is "0", and
        /// starts downloading the details XML into that folder. Any exception is routed to the
        /// completion handler as a failure, which sets the status back to idle.
        /// </summary>
        private void DownloadNextItem(object s)
        {
            if (!(this.VType_DL_Queue.Count == 0 || this.VType_DL_status == QB_DataControl.DL_Running))
            {
                this.VType_DL_status = QB_DataControl.DL_Running;
                this.CurDLItem = this.VType_DL_Queue.Dequeue();
                this.ForceDLClient = new System.Net.WebClient();
                this.ForceDLClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(this.ForceDLClient_DownloadProgressChanged);
                this.ForceDLClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.ForceDLClient_DownloadFileCompleted);
                try
                {
                    if (!Directory.Exists(this.CurDLItem.Folder_Path))
                    {
                        Directory.CreateDirectory(this.CurDLItem.Folder_Path);
                    }
                    SafeInvoke.Invoke(this.mProgressBar, delegate
                    {
                        this.mProgressBar.Value = 20;
                    });

                    this.ShowUploadingJson(null);
                    SafeInvoke.Invoke(this.mProgressBar, delegate
                    {
                        mProgressBar.Value = mProgressBar.Maximum;
                    });

                    // details[0] names the target file; an empty array throws here and takes the
                    // failure path.
                    string[] details = QBDataOps.Load_VModel_Details(this.CurDLItem.Folder_Path);
                    if (details[0].Equals("0"))
                    {
                        QB_DataControl.QBVer_Dict.Clear();
                    }
                    // The date segment is the local date in year.month.day form, separated by
                    // dots.
                    string detailsUrl = QB_DataControl.ReleaseServer + "/release/tuner_2/" + DateTime.Now.ToString("yyyy.MM.dd") + "/Image_Option_Detail.xml";
                    SafeInvoke.Invoke(this.mLabel, delegate
                    {
                        this.mLabel.Text = MLanguage.ltRsString("UploadingXML");
                    });
                    SafeInvoke.Invoke(this.mProgressBar, delegate
                    {
                        mProgressBar.Value = 0;
                    });

                    // For example, details[0] "7" saves to <folder>/7_details.xml.
                    string fileName = Path.Combine(this.CurDLItem.Folder_Path, details[0] + "_details.xml");
                    this.ForceDLClient.CancelAsync();
                    this.ForceDLClient.DownloadFileAsync(new Uri(detailsUrl), fileName);
                    this.ForceDLClient.Dispose();
                }
                catch (Exception ex)
                {
                    this.ForceDLClient_DownloadFileCompleted(this.ForceDLClient, new AsyncCompletedEventArgs(ex, false, null));
                }
            }
        }

        /// <summary>
        /// Pairs the local folder with the key it was queued under.
        /// </summary>
        private class DL_Item
        {
            public string Folder_Path;
            public string WebDL_Path;

            public DL_Item(string folderpath, string dlpath)
            {
                this.Folder_Path = folderpath;
                this.WebDL_Path = dlpath;
            }
        }

        /// <summary>
        /// Root of a version tree: QbVersion holds VManufacture entries, which hold Vmodel entries,
        /// which hold Vtype entries. Each list starts empty.
        /// </summary>
        public class QbVersion
        {
            public string QBVerName;
            public List<QB_DataControl.VManufacture> VManufactureList;
            public Dictionary<string, string> DL_Path;

            public QbVersion(string name)
            {
                this.QBVerName = name;
                this.VManufactureList = new List<QB_DataControl.VManufacture>();
                this.DL_Path = new Dictionary<string, string>();
            }
        }

        public class VManufacture
        {
            public string Manufacture_Name;
            public List<QB_DataControl.Vmodel> VmodelList;

            public VManufacture(string name)
            {
                this.Manufacture_Name = name;
                this.VmodelList = new List<QB_DataControl.Vmodel>();
            }
        }

        public class Vmodel
        {
            public string ModelName;
            public List<QB_DataControl.Vtype> VtypeList;

            public Vmodel(string name)
            {
                this.ModelName = name;
                this.VtypeList = new List<QB_DataControl.Vtype>();
            }
        }

        public class Vtype
        {
            public bool show;
            public int AMS_Status;
            public int SOF_Status;
            public string note_zh;
            public string note_en;
            public string note_ja;
            public string ams;
            public string sof;
            public string pid;
            public string bootver;

            public Vtype()
            {
            }
        }

        /// <summary>
        /// Carries one progress event to RaiseProgress, which runs on the bar's thread.
        /// ProgressPercentage goes from 0 to 100, so the bar's range must cover that.
        /// </summary>
        private sealed class DownloadHandler
        {
            public QB_DataControl owner;
            public System.Net.DownloadProgressChangedEventArgs e;

            public void RaiseProgress(object a, EventArgs d)
            {
                this.owner.mProgressBar.Value = this.e.ProgressPercentage;
            }
        }
    }
}
