/*
 * Asks whether to recalculate the data store. Yes shows WaitForm1 through SplashScreenManager,
 * runs the stored procedure run_recalc over the BradeVex.P543 connection, hides the wait form,
 * reports completion and closes the dialog; No only closes it. The work runs on the UI thread, so
 * the dialog does not respond until the procedure returns.
 */
namespace BradeVex
{
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;

    public partial class RunRecalcYesNo : XtraForm
    {
        public RunRecalcYesNo()
        {
            InitializeComponent();
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
            SplashScreenManager.Default.SetWaitFormDescription("Пересчет хранилища данных");
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString))
            {
                con.Open();
                SqlCommand cmd = new SqlCommand("exec run_recalc", con);
                // Gives the procedure up to 1800 seconds, that is 30 minutes, instead of
                // SqlCommand's default of 30 seconds.
                cmd.CommandTimeout = 1800;
                cmd.ExecuteNonQuery();
            }
            SplashScreenManager.CloseForm(false);
            XtraMessageBox.Show("Хранилище данных пересчитано", "Пересчет хранилища данных", MessageBoxButtons.OK);
            Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
