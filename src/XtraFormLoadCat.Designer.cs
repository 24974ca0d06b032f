namespace BradeVex
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class XtraFormLoadCat
    {
        private void InitializeComponent()
        {
            textFile = new TextBox { Bounds = new Rectangle(60, 12, 330, 20) };
            Button buttonBrowse = new Button { Bounds = new Rectangle(396, 10, 30, 23), Text = "..." };
            buttonBrowse.Click += buttonBrowse_Click;
            Button buttonLoad = new Button { Bounds = new Rectangle(326, 45, 100, 23), Text = "Загрузить" };
            buttonLoad.Click += buttonLoad_Click;
            openFileDialog1 = new OpenFileDialog { Filter = "Текст|*.txt;*.csv|Все файлы|*.*" };
            ClientSize = new Size(440, 80);
            Controls.AddRange(new Control[] { new Label { Bounds = new Rectangle(12, 15, 45, 20), Text = "Файл" }, textFile, buttonBrowse, buttonLoad });
            Text = "Загрузка таблиц соответствия";
        }

        private TextBox textFile;
        private OpenFileDialog openFileDialog1;
    }
}
