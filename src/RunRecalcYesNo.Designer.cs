namespace BradeVex
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class RunRecalcYesNo
    {
        private void InitializeComponent()
        {
            Button buttonYes = new Button { Bounds = new Rectangle(60, 45, 75, 23), Text = "Да" };
            buttonYes.Click += buttonYes_Click;
            Button buttonNo = new Button { Bounds = new Rectangle(150, 45, 75, 23), Text = "Нет" };
            buttonNo.Click += buttonNo_Click;
            ClientSize = new Size(284, 80);
            Controls.AddRange(new Control[] { new Label { Bounds = new Rectangle(12, 15, 260, 20), Text = "Пересчитать хранилище данных?" }, buttonYes, buttonNo });
            Text = "Пересчет хранилища данных";
        }
    }
}
