namespace BradeVex
{
    using System.Windows.Forms;

    partial class XtraFormViewLog
    {
        private void InitializeComponent()
        {
            gridLog = new DataGridView { AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Dock = DockStyle.Fill, ReadOnly = true };
            ClientSize = new System.Drawing.Size(600, 400);
            Controls.Add(gridLog);
            Text = "Контроль входящих данных";
            Load += XtraFormViewLog_Load;
        }

        private DataGridView gridLog;
    }
}
