/*
 * Runs the procedure make_akt10 for the month chosen in the date picker, then counts the akt rows
 * of that period and reports the number.
 */
namespace BradeVex
{
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class runMakeAkt10 : XtraForm
    {
        public runMakeAkt10()
        {
            InitializeComponent();
        }

        private void buttonMake_Click(object sender, EventArgs e)
        {
            // Any day is cut to the first of its month: 15.11.2026 becomes 01.11.2026, the value
            // that both the procedure and the count query receive.
            DateTime period = new DateTime(dateMonth.Value.Year, dateMonth.Value.Month, 1);
            int count;
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString))
            {
                con.Open();
                SqlCommand cmd = new SqlCommand("exec make_akt10 @period", con);
                cmd.CommandTimeout = 1800;
                cmd.Parameters.AddWithValue("@period", period);
                cmd.ExecuteNonQuery();
                cmd = new SqlCommand("select count(*) from akt where period = @period", con);
                cmd.Parameters.AddWithValue("@period", period);
                count = Convert.ToInt32(cmd.ExecuteScalar());
            }
            XtraMessageBox.Show("Сформировано актов за " + period.ToString("MM.yyyy") + ": " + count, Text, MessageBoxButtons.OK);
        }
    }
}
