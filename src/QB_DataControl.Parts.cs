namespace talteTro
{
    public partial class QB_DataControl
    {
        public delegate void Reload_QBDataListener(string releaseInf);

        public delegate void FileDownload_Completed_Listener(object item);
    }
}
