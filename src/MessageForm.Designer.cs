namespace talteTro
{
    partial class MessageForm
    {
        private void InitializeComponent()
        {
        }
    }
}
