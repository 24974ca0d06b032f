/*
 * Reads the chosen file as UTF-8 and runs every line through the virtual Parse before the database
 * is touched. Only when all lines parse does it open one connection, delete the whole target table
 * and run one parameterized insert per parsed row. Subclasses swap the table, the insert text and
 * Parse, and the insert's @names, in order of appearance, must match the positions of the values
 * Parse returns.
 */
namespace BradeVex
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>Loads sootv from a UTF-8 file of lines "schet;statya"; XtraFormLoadData changes table, insert and Parse.</summary>
    public partial class XtraFormLoadCat : XtraForm
    {
        protected string table = "sootv";
        protected string insert = "insert into sootv (schet, statya) values (@schet, @statya)";

        public XtraFormLoadCat()
        {
            InitializeComponent();
        }

        /// <summary>The insert's values from one line's fields, or null when the line does not parse.</summary>
        protected virtual object[] Parse(string[] fields)
        {
            // Example: "20.01;Производство" has two non-empty fields and is kept as is, while
            // "20.01;" or a line with a third field gives null.
            return fields.Length == 2 && fields[0] != "" && fields[1] != "" ? fields : null;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                textFile.Text = openFileDialog1.FileName;
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            if (textFile.Text == "")
            {
                XtraMessageBox.Show("Файл не выбран", Text, MessageBoxButtons.OK);
                return;
            }
            string[] lines = File.ReadAllLines(textFile.Text, Encoding.UTF8);
            List<object[]> rows = new List<object[]>();
            // A blank line splits into one empty field and fails Parse like any bad line;
            // File.ReadAllLines adds no extra line for a final line break.
            for (int i = 0; i < lines.Length; i++)
            {
                object[] row = Parse(lines[i].Split(';'));
                if (row == null)
                {
                    XtraMessageBox.Show("Ошибка в строке " + (i + 1) + ": " + lines[i] + "\nДанные не загружены", Text, MessageBoxButtons.OK);
                    // Returning before the connection opens leaves the table untouched when any
                    // line fails; the message numbers lines from 1.
                    return;
                }
                rows.Add(row);
            }
            // Names are taken from the insert text in order, so @schet gets row[0] and @statya
            // row[1].
            MatchCollection names = Regex.Matches(insert, @"@\w+");
            using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString))
            {
                con.Open();
                // The table name is built into the text because SQL cannot take a table name as a
                // parameter.
                new SqlCommand("delete from " + table, con).ExecuteNonQuery();
                foreach (object[] row in rows)
                {
                    SqlCommand cmd = new SqlCommand(insert, con);
                    for (int j = 0; j < names.Count; j++)
                        cmd.Parameters.AddWithValue(names[j].Value, row[j]);
                    cmd.ExecuteNonQuery();
                }
            }
            XtraMessageBox.Show("Загружено строк: " + rows.Count, Text, MessageBoxButtons.OK);
        }
    }
}
