/*
 * Serves as the application's main window, where each menu item's Click handler does one job. Most
 * items open another form without waiting for it. Input control runs a stored procedure and then
 * shows a log viewer. The two OLAP items fully reprocess an Analysis Services database. The two
 * report items start a browser at a report server address. Connection details come from the
 * "BradeVex.P543" connection string and from appSettings keys, and built-in defaults are used when
 * those keys are absent.
 */
namespace BradeVex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using System.Configuration;
    using System.Diagnostics;
    using System.Data.SqlClient;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraEditors;
    using Microsoft.AnalysisServices;

    public partial class BradeVexForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent builds the menu and subscribes every handler below to its item's
        /// Click event; the handlers are reached only through those subscriptions.
        /// </summary>
        public BradeVexForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show is modeless and returns at once, so each click creates and opens another settings
        /// window.
        /// </summary>
        private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupXtraForm setupForm = new SetupXtraForm();
            setupForm.Show();
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox2 aboutForm = new AboutBox2();
            aboutForm.Cursor = Cursors.Default;
            aboutForm.Show();
        }

        /// <summary>
        /// Opens the mapping-table loading form; the loading itself is left to that form.
        /// </summary>
        private void загрузкаСправочниковToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraFormLoadCat LoadCatForm = new XtraFormLoadCat();
            LoadCatForm.Show();
        }

        /// <summary>
        /// Opens the postings loading form the same way.
        /// </summary>
        private void загрузкаПроводокToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraFormLoadData LoadDataForm = new XtraFormLoadData();
            LoadDataForm.Show();
        }

        /// <summary>
        /// Runs make_xmlLog against the "BradeVex.P543" database behind a wait form; the log viewer
        /// is created and shown only when the procedure returns without a SqlException.
        /// </summary>
        private void контрольВходящихДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait form stays up until CloseForm; the last flag tells it not to throw if one
            // is already open.
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
            SplashScreenManager.Default.SetWaitFormDescription("Обработка данных");
            int iRet = 0;

            Ixlatro_ini iniForm = new Ixlatro_ini();
            System.Configuration.Configuration ENVconfigFile =
               System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            iniForm.ConnectStr = ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString;
            KeyValueConfigurationCollection ENVsettings = ENVconfigFile.AppSettings.Settings;
            iRet = 0;
            SqlConnection ENVcon = new SqlConnection();
            ENVcon.ConnectionString = ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString;
            try
            {
                ENVcon.Open();
                SqlCommand ENVcmd = new SqlCommand("exec make_xmlLog", ENVcon);
                // Allows the procedure up to 1800 seconds, which is 30 minutes, instead of the
                // default 30 seconds, because ExecuteNonQuery blocks this handler until it
                // finishes.
                ENVcmd.CommandTimeout = 1800;
                iRet = ENVcmd.ExecuteNonQuery();
            }
            catch (SqlException excep)
            {
                // Closes the wait form before the message box so it does not remain on screen over
                // the error; the return skips the log viewer.
                SplashScreenManager.CloseForm(false);
                ENVcon.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(excep.Message, "Ошибка: контроль не выполнен", MessageBoxButtons.OK);
                return;
            }
            XtraFormViewLog VL = new XtraFormViewLog();
            SplashScreenManager.CloseForm(false);
            ENVcon.Close();
            VL.Show();
        }

        /// <summary>
        /// Opens a separate form that asks for confirmation; the recalculation is handled by that
        /// form.
        /// </summary>
        private void пересчетХранилищаДанныхToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunRecalcYesNo RRYesNo = new RunRecalcYesNo();
            RRYesNo.Show();
        }

        /// <summary>
        /// Continues unless the user answers No, then fully processes the Analysis Services
        /// database named by Olap543Db on the server given by Olap543.
        /// </summary>
        private void OLAP_RUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Подтвердите пересчет OLAP. Процесс длится до часа", "Пересчет OLAP.Раздельный учет", MessageBoxButtons.YesNo) != DialogResult.No)
            {
                System.Collections.Specialized.NameValueCollection AppConfig = ConfigurationManager.AppSettings;
                SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Обновление куба OLAP.Раздельный учет");

                // Each setting falls back to its built-in value only when the key is missing from
                // appSettings.
                string olapConnectStr = AppConfig["Olap543"] ?? "Provider=MSOLAP.8;Integrated Security=SSPI;Persist Security Info=True;Data Source=dbhost.example;Update Isolation Level=2;Initial Catalog=pribor";
                string olapDbName     = AppConfig["Olap543Db"] ?? "pribor";

                using (Server server = new Server()) // Подключение к AS
                {
                    try
                    {
                        server.Connect(olapConnectStr);
                        Database database = server.Databases[olapDbName];
                        // ProcessFull discards and reloads the data of every object in the
                        // database, and the call blocks until processing ends, which the prompt
                        // says can take up to an hour.
                        database.Process(ProcessType.ProcessFull);
                        server.Disconnect();
                        SplashScreenManager.CloseForm(false);
                        DevExpress.XtraEditors.XtraMessageBox.Show("Успешно пересчитан OLAP.Раздельный учет", "Пересчет OLAP.Раздельный учет", MessageBoxButtons.OK);
                    }
                    catch (AmoException excep)
                    {
                        // Only AmoException is caught here; the wait form is closed after the
                        // catch on both the success and the failure path.
                        DevExpress.XtraEditors.XtraMessageBox.Show(excep.Message, "Ошибка: Куб не пересчитан", MessageBoxButtons.OK);
                    }
                    SplashScreenManager.CloseForm(false);
                }
            }
        }    

        /// <summary>
        /// Behaves the same as the separate-accounting handler but reads the OlapIn and OlapInDb
        /// keys.
        /// </summary>
        private void OLAP_InToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Подтвердите пересчет OLAP. Процесс длится до часа", "Пересчет OLAP.Проводки", MessageBoxButtons.YesNo) != DialogResult.No)
            {
                System.Collections.Specialized.NameValueCollection AppConfig = ConfigurationManager.AppSettings;
                SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Обновление куба OLAP.Проводки");

                string olapConnectStr = AppConfig["OlapIn"] ?? "Provider=MSOLAP.8;Integrated Security=SSPI;Persist Security Info=True;Data Source=dbhost.example;Update Isolation Level=2;Initial Catalog=pribor";
                string olapDbName = AppConfig["OlapInDb"] ?? "pribor";

                using (Server server = new Server()) // Подключение к AS
                {
                    try
                    {
                        server.Connect(olapConnectStr);
                        Database database = server.Databases[olapDbName];
                        database.Process(ProcessType.ProcessFull);
                        server.Disconnect();
                        SplashScreenManager.CloseForm(false);
                        DevExpress.XtraEditors.XtraMessageBox.Show("Успешно пересчитан OLAP.Проводки", "Пересчет OLAP.Проводки", MessageBoxButtons.OK);
                    }
                    catch (AmoException excep)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(excep.Message, "Ошибка: Куб не пересчитан", MessageBoxButtons.OK);
                    }
                    SplashScreenManager.CloseForm(false);
                }
            }
        }

        /// <summary>
        /// Opens the act-generation form, which does the actual work.
        /// </summary>
        private void формированиеАктовToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runMakeAkt10 ra = new runMakeAkt10();
            ra.Show();
        }

        /// <summary>
        /// Starts the program at pathIE with the ReportServer address as its argument.
        /// WaitForExit(120000) blocks the UI for at most 120000 ms, or two minutes, then Dispose
        /// releases only the Process object and leaves the browser running.
        /// </summary>
        private void перейтиКОтчетамToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.Specialized.NameValueCollection AppConfig = ConfigurationManager.AppSettings;

            Process myProcess = new Process();
            myProcess.StartInfo.FileName = AppConfig["pathIE"] ?? "C:\\Program Files\\Internet Explorer\\iexplore.exe";
            myProcess.StartInfo.Arguments = AppConfig["ReportServer"] ?? " http://dbhost.example/Reports/Pages/Folder.aspx?ItemPath=%2fServRep543&ViewMode=List";
            myProcess.Start();
            myProcess.WaitForExit(120000);
            myProcess.Dispose();
        }

        /// <summary>
        /// Same launch as the contract report, but it reads ReportServer2; both keys fall back to
        /// the same default address.
        /// </summary>
        private void формированиеXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.Specialized.NameValueCollection AppConfig = ConfigurationManager.AppSettings;

            Process myProcess = new Process();
            myProcess.StartInfo.FileName = AppConfig["pathIE"] ?? "C:\\Program Files\\Internet Explorer\\iexplore.exe";
            myProcess.StartInfo.Arguments = AppConfig["ReportServer2"] ?? " http://dbhost.example/Reports/Pages/Folder.aspx?ItemPath=%2fServRep543&ViewMode=List";
            myProcess.Start();
            myProcess.WaitForExit(120000);
            myProcess.Dispose();
        }
    }
}
