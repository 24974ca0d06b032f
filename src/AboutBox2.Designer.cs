namespace BradeVex
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class AboutBox2
    {
        private void InitializeComponent()
        {
            labelAbout = new Label { Bounds = new Rectangle(12, 12, 360, 150) };
            Button okButton = new Button { Bounds = new Rectangle(297, 170, 75, 23), Text = "OK" };
            okButton.Click += okButton_Click;
            AcceptButton = okButton;
            ClientSize = new Size(384, 204);
            Controls.AddRange(new Control[] { labelAbout, okButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        private Label labelAbout;
    }
}
