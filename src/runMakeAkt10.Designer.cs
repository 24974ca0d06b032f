namespace BradeVex
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class runMakeAkt10
    {
        private void InitializeComponent()
        {
            dateMonth = new DateTimePicker { Bounds = new Rectangle(70, 12, 100, 20), CustomFormat = "MM.yyyy", Format = DateTimePickerFormat.Custom };
            Button buttonMake = new Button { Bounds = new Rectangle(180, 10, 100, 23), Text = "Сформировать" };
            buttonMake.Click += buttonMake_Click;
            ClientSize = new Size(294, 46);
            Controls.AddRange(new Control[] { new Label { Bounds = new Rectangle(12, 15, 50, 20), Text = "Месяц" }, dateMonth, buttonMake });
            Text = "Формирование актов";
        }

        private DateTimePicker dateMonth;
    }
}
