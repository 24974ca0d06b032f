namespace BradeVex
{
    partial class XtraFormLoadData
    {
        private void InitializeComponent()
        {
            Text = "Загрузка проводок";
        }
    }
}
