namespace BradeVex
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class WaitForm1
    {
        private void InitializeComponent()
        {
            labelCaption = new Label { Bounds = new Rectangle(12, 12, 226, 20), Font = new Font(Font, FontStyle.Bold), Text = "Пожалуйста, подождите" };
            labelDescription = new Label { Bounds = new Rectangle(12, 36, 226, 20), Text = "Загрузка ..." };
            ClientSize = new Size(250, 66);
            Controls.AddRange(new Control[] { labelCaption, labelDescription });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
        }

        private Label labelCaption;
        private Label labelDescription;
    }
}
