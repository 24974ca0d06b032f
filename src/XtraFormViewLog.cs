/*
 * On load, reads every msg of xml_log in id order into a DataTable and binds it to the read-only
 * grid, so the form shows what the table held when it opened.
 */
namespace BradeVex
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    public partial class XtraFormViewLog : DevExpress.XtraEditors.XtraForm
    {
        public XtraFormViewLog()
        {
            InitializeComponent();
        }

        private void XtraFormViewLog_Load(object sender, EventArgs e)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString))
            {
                con.Open();
                DataTable log = new DataTable();
                log.Load(new SqlCommand("select msg from xml_log order by id", con).ExecuteReader());
                gridLog.DataSource = log;
            }
        }
    }
}
