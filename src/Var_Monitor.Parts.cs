namespace talteTro
{
    public partial class Var_DebugForm
    {
        private void Initial_TableForm()
        {
        }

        private void MyCurrentCellSelected(string name)
        {
        }

        public int Get_VarValue(int index, int bytelen)
        {
            return 0;
        }
    }
}
