namespace BradeVex
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    partial class AboutBox2 : Form
    {
        public AboutBox2()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            Text = "О программе " + product;
            labelAbout.Text = product + "\n\nВерсия " + assembly.GetName().Version + "\n" + assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright
                + "\n\n" + assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
