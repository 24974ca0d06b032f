namespace BradeVex
{
    using System;
    using System.Configuration;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the connection string BradeVex.P543 and every appSettings key of the program's configuration file.
    /// </summary>
    public partial class SetupXtraForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        public SetupXtraForm()
        {
            InitializeComponent();
            gridSettings.Rows.Add("BradeVex.P543", config.ConnectionStrings.ConnectionStrings["BradeVex.P543"].ConnectionString);
            foreach (KeyValueConfigurationElement setting in config.AppSettings.Settings)
                gridSettings.Rows.Add(setting.Key, setting.Value);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            gridSettings.EndEdit();
            config.ConnectionStrings.ConnectionStrings["BradeVex.P543"].ConnectionString = Convert.ToString(gridSettings.Rows[0].Cells[1].Value);
            for (int i = 1; i < gridSettings.Rows.Count; i++)
                config.AppSettings.Settings[(string)gridSettings.Rows[i].Cells[0].Value].Value = Convert.ToString(gridSettings.Rows[i].Cells[1].Value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection does nothing and its configuration system keeps the file as it read it first:
            // drop that copy too, so that the next read takes the saved file.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }
    }
}
