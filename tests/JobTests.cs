/*
 * xUnit tests that drive the program through its menu and forms against the BradeVex.P543 database
 * and check the results with direct SQL. The constructor resets akt, hran, provodki and sootv to
 * fixed rows before each test, and Answer closes modal boxes with a timer. Parallel runs are off
 * because every test shares the database and the configuration file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BradeVex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
    // Runs a job while a timer answers every message box with Yes; returns the boxes' captions.
    static List<string> Answer(Action job)
    {
        var captions = new List<string>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The timer ticks only while job pumps messages, as inside a modal box or dialog. Each
            // modal form that has no result yet has its caption recorded and gets Yes, which ends
            // its modal loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
            {
                captions.Add(box.Text);
                box.DialogResult = DialogResult.Yes;
            }
        };
        timer.Start();
        try { job(); } finally { timer.Dispose(); }
        return captions;
    }

    static object Sql(string sql)
    {
        using (var con = new SqlConnection(ConfigurationManager.ConnectionStrings["BradeVex.P543"].ConnectionString))
        {
            con.Open();
            return new SqlCommand(sql, con).ExecuteScalar();
        }
    }

    /// <summary>
    /// Clicks the one drop-down item with that text under any top-level menu of a new main form;
    /// Single throws when none or several match.
    /// </summary>
    static List<string> Menu(string item) => Answer(() => new BradeVexForm().MainMenuStrip.Items.Cast<ToolStripMenuItem>()
        .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == item).PerformClick());

    /// <summary>
    /// Takes the last form of type T in Application.OpenForms, which the tests treat as the one
    /// just opened.
    /// </summary>
    static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

    /// <summary>
    /// Buttons are found by their text, so renaming one in a designer file also breaks these tests.
    /// </summary>
    static void Click(Form form, string button) => Answer(() =>
    {
        form.Show();
        form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
    });

    // Sets one value through SetupXtraForm and returns the old one.
    static string Setup(string key, string value)
    {
        using (var form = new SetupXtraForm())
        {
            // The row is matched on the key in the first column, so key must be BradeVex.P543 or
            // an appSettings key. Pressing Сохранить writes the file before the form is disposed.
            var cell = form.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == key).Cells[1];
            var old = (string)cell.Value;
            cell.Value = value;
            Click(form, "Сохранить");
            return old;
        }
    }

    /// <summary>
    /// ReadAllLines splits on the \n used in the test strings and adds no empty line after the
    /// final one.
    /// </summary>
    static void Load<T>(string lines) where T : Form, new()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, lines);
        var form = new T();
        form.Controls.OfType<TextBox>().Single().Text = file;
        Click(form, "Загрузить");
    }

    public JobTests()
    {
        // These rows are the ones the tests count on: account 44 has no entry in sootv, and the K1
        // posting of 1000 is the only one outside November 2026.
        Sql("delete from akt; delete from hran; delete from provodki; delete from sootv; insert into sootv values ('20.01', 'Производство'), ('26', 'Общие');"
            + "insert into provodki values ('2026-11-05', '20.01', 'K1', 100.50), ('2026-11-20', '20.01', 'K1', 1), ('2026-11-06', '26', 'K1', 7),"
            + "('2026-11-07', '20.01', 'K2', 5), ('2026-12-01', '20.01', 'K1', 1000), ('2026-11-08', '44', '', 3)");
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
    }

    [Fact]
    public void StartShowsIconAndMenu()
    {
        var form = new BradeVexForm();
        Assert.NotNull(form.Icon);
        Assert.Equal(new[] { "Загрузка", "Отчеты", "Настройка" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
    }

    [Fact]
    public void CheckOfIncomingDataLogsUnmappedAccountAndShowsIt()
    {
        Menu("Контроль входящих данных");
        Assert.Equal("Счет 44 отсутствует в таблице соответствия", Sql("select msg from xml_log order by id"));
        var grid = Opened<XtraFormViewLog>().Controls.OfType<DataGridView>().Single();
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal("Счет 44 отсутствует в таблице соответствия", grid.Rows[0].Cells[0].Value);
        // Renaming xml_log makes the check fail, so the test can see the error text and that the
        // wait form is closed; finally restores the name for later tests.
        Sql("alter table xml_log rename to xml_log_off");
        try
        {
            Assert.Contains("Ошибка: контроль не выполнен", Menu("Контроль входящих данных"));
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }
        finally { Sql("alter table xml_log_off rename to xml_log"); }
    }

    [Fact]
    public void LoadsReplaceTablesAndBadLineLeavesThemAsTheyWere()
    {
        Load<XtraFormLoadCat>("20.01;Производство\n91;Прочие\n");
        Assert.Equal("Прочие", Sql("select statya from sootv where schet = '91'"));
        // count(*) comes back as a long, so the expected values are written as 2L.
        Assert.Equal(2L, Sql("select count(*) from sootv"));
        Load<XtraFormLoadData>("05.11.2026;91;K9;12,34\n");
        // The amount 12,34 is stored as 12.34 and comes back as text, so it is compared as a
        // string.
        Assert.Equal("12.34", Sql("select summa from provodki where data = '2026-11-05' and kontrakt = 'K9'"));
        // The second line's amount x fails Parse, so nothing is deleted and the single row from
        // the previous load stays.
        Load<XtraFormLoadData>("06.11.2026;91;K9;1,5\n07.11.2026;91;K9;x\n");
        Assert.Equal(1L, Sql("select count(*) from provodki"));
    }

    [Fact]
    public void RecalcSumsByContractAndItem()
    {
        Menu("Пересчет хранилища данных");
        Click(Opened<RunRecalcYesNo>(), "Да");
        // 1101.50 = 100.50 + 1 + 1000, from K1 on account 20.01 across both months. K1 Общие, K2
        // Производство and this row make 3, and account 44 adds none.
        Assert.Equal("1101.50", Sql("select summa from hran where kontrakt = 'K1' and statya = 'Производство'"));
        Assert.Equal(3L, Sql("select count(*) from hran"));
    }

    [Fact]
    public void ActsOfMonthSumByContractAndLeaveOtherMonths()
    {
        Sql("insert into akt values ('2026-10-01', 'K1', 1)");
        Menu("Формирование актов");
        var form = Opened<runMakeAkt10>();
        form.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2026, 11, 15);
        Click(form, "Сформировать");
        // 108.50 = 100.50 + 1 + 7 from K1's November postings on 20.01 and 26, leaving out
        // December's 1000. With K2 for November and the October row, that makes 3.
        Assert.Equal("108.50", Sql("select summa from akt where period = '2026-11-01' and kontrakt = 'K1'"));
        Assert.Equal(3L, Sql("select count(*) from akt"));
    }

    [Fact]
    public void OlapProcessesConfiguredDatabaseOrShowsError()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Menu("Пересчет OLAP.Проводки");
        Assert.Contains("ProcessFull of database provodki", output.ToString());
        // OlapIn is set to a connection string that names no Data Source, and the test expects the
        // menu item then to end in the error message with the wait form closed.
        string old = Setup("OlapIn", "Provider=MSOLAP.8");
        try
        {
            Assert.Contains("Ошибка: Куб не пересчитан", Menu("Пересчет OLAP.Проводки"));
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }
        finally { Setup("OlapIn", old); }
    }

    [Fact]
    public void SavedSettingStartsReport()
    {
        string script = Path.GetTempFileName(), seen = script + ".args";
        // The script writes the arguments it is started with to seen, so the test can check that
        // the report is started with the ReportServer setting.
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > " + seen + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
        string old = Setup("pathIE", script);
        try
        {
            // Reading pathIE right after the save checks that the next read sees the saved file
            // and not the copy read at first.
            Assert.Equal(script, ConfigurationManager.AppSettings["pathIE"]);
            Menu("Отчет исполнения контракта");
            Assert.Equal(ConfigurationManager.AppSettings["ReportServer"], File.ReadAllText(seen).Trim());
        }
        finally { Setup("pathIE", old); }
    }

    [Fact]
    public void AboutShowsVersion()
    {
        Menu("О программе");
        // The form is found by type name, and its single label must carry the assembly version
        // 1.0.0.0.
        Assert.Contains("1.0.0.0", Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "AboutBox2").Controls.OfType<Label>().Single().Text);
    }
}
