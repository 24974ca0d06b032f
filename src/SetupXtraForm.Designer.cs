namespace BradeVex
{
    using System.Windows.Forms;

    partial class SetupXtraForm
    {
        private void InitializeComponent()
        {
            gridSettings = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Dock = DockStyle.Fill };
            gridSettings.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Параметр", FillWeight = 30, ReadOnly = true });
            gridSettings.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Значение", FillWeight = 70 });
            Button buttonSave = new Button { Dock = DockStyle.Bottom, Text = "Сохранить" };
            buttonSave.Click += buttonSave_Click;
            ClientSize = new System.Drawing.Size(640, 300);
            Controls.AddRange(new Control[] { gridSettings, buttonSave });
            Text = "Параметры";
        }

        private DataGridView gridSettings;
    }
}
