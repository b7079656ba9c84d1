namespace talteTro
{
    partial class FavoriteForm
    {
        private void InitializeComponent()
        {
        }
    }
}
