/*
 * Each test builds a fresh SQLite database in its own temp folder from schema.sql and seeds two
 * rows in every table. It then shows frmdbclaer and presses one of its buttons, answering the
 * message boxes through a timer. Per-table snapshots taken before and after show what the button
 * changed. DataDirectory and Application.OpenForms are shared by the whole AppDomain, so the tests
 * run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using QuaroRo.SystemSet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clicks frmdbclaer's buttons on a database of its own (the program's App.config names
/// |DataDirectory|store.db) and answers each message box as a user does.
/// </summary>
public class FrmdbclaerTests : IDisposable
{
    /// <summary>
    /// Each table has id as its first column, which Snapshot uses for order and as the row key.
    /// </summary>
    static readonly string[] Tables = { "member", "deposit", "jifen", "pays", "paydetails", "items", "itemskc", "wastebook", "emp_money" };
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder and database.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "frmdbclaer-" + Guid.NewGuid().ToString("N"));
    string Database => "Data Source=" + Path.Combine(dir, "store.db");
    readonly frmdbclaer form = new frmdbclaer();
    readonly List<string> boxes = new List<string>();

    public FrmdbclaerTests()
    {
        Directory.CreateDirectory(dir);
        // The trailing separator makes |DataDirectory|store.db resolve to dir/store.db.
        AppDomain.CurrentDomain.SetData("DataDirectory", dir + Path.DirectorySeparatorChar);
        Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        // Member rows start as "1:10.5,5,2" and "2:20,6,3"; every other table has two default
        // rows. Because no table starts empty, a table a button clears shows as "".
        Sql("insert into member (mbalance, mpoint, cisu) values (10.5, 5, 2), (20, 6, 3);" +
            "insert into items (iamount) values (7), (8);" +
            string.Concat(Tables.Where(t => t != "member" && t != "items").Select(t => "insert into " + t + " default values; insert into " + t + " default values;")));
        // Once shown, the form is in Application.OpenForms, which Click uses to tell it apart from
        // a message box.
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        // Handles the messages left by disposing before the folder is deleted.
        Application.DoEvents();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ZeroingMembersKeepsTheirRowsAndTouchesNothingElse()
    {
        Dictionary<string, string> before = Snapshot();

        Click("buthycw", "Yes");

        // "Yes,No" is the confirmation and "OK" the notice after the work is done.
        Assert.Equal(new[] { "Yes,No", "OK" }, boxes);

        Dictionary<string, string> after = Snapshot();
        // The ids stay but the three columns after id become 0: "1:10.5,5,2" becomes "1:0,0,0".
        Assert.Equal("1:0,0,0;2:0,0,0;", after["member"]);
        Assert.All(Tables.Where(t => t != "member"), t => Assert.Equal(before[t], after[t]));
    }

    [Fact]
    public void DeletingSalesEmptiesPaysAndPaydetailsInOneTransaction()
    {
        Dictionary<string, string> before = Snapshot();

        Click("butdelxf", "Yes");

        Assert.Equal(new[] { "Yes,No", "OK" }, boxes);

        Dictionary<string, string> after = Snapshot();
        Assert.Equal("", after["pays"]);
        Assert.Equal("", after["paydetails"]);
        Assert.All(Tables.Where(t => t != "pays" && t != "paydetails"), t => Assert.Equal(before[t], after[t]));
    }

    [Fact]
    public void AnsweringNoChangesNothing()
    {
        Dictionary<string, string> before = Snapshot();

        Click("butcall", "No");

        Assert.Equal(new[] { "Yes,No" }, boxes);
        // Answering No shows only the confirmation and leaves every table unchanged.
        Assert.Equal(before, Snapshot());
    }

    [Fact]
    public void AFailingStatementRollsBackTheWholeClearAll()
    {
        // With deposit gone, a statement of the clear-all fails. Snapshot skips deposit because it
        // can no longer be read, and the error escapes through PerformClick.
        Sql("drop table deposit");
        Dictionary<string, string> before = Snapshot("deposit");

        Assert.ThrowsAny<SqliteException>(() => Click("butcall", "Yes"));

        Assert.Equal(new[] { "Yes,No" }, boxes);
        // No notice box appeared and the other tables are unchanged, so the statements that ran
        // before the failure were rolled back.
        Assert.Equal(before, Snapshot("deposit"));
    }

    /// <summary>
    /// Clicks the button; a timer in the message box's own loop notes the box's buttons and
    /// presses answer (or OK where the box has no such button).
    /// </summary>
    void Click(string button, string answer)
    {
        // A WinForms timer ticks on the UI thread, and so also inside the modal message box's
        // loop.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // Any open form other than the main one is taken to be the message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                List<Button> buttons = box.Controls.OfType<Button>().ToList();
                boxes.Add(string.Join(",", buttons.Select(b => b.Text)));
                (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.Single()).PerformClick();
            };
            // Started before the click because PerformClick does not return until the modal box
            // closes.
            timer.Start();
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }

    /// <summary>
    /// Opens its own connection to the same file to build and change the database outside the form.
    /// </summary>
    void Sql(string sql)
    {
        using (SqliteConnection conn = new SqliteConnection(Database))
        using (SqliteCommand cmd = new SqliteCommand(sql, conn))
        {
            conn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>Each table's rows as "id:values;" in key order.</summary>
    Dictionary<string, string> Snapshot(params string[] skip)
    {
        Dictionary<string, string> rows = new Dictionary<string, string>();
        using (SqliteConnection conn = new SqliteConnection(Database))
        {
            conn.Open();
            foreach (string table in Tables.Except(skip))
            {
                using (SqliteCommand cmd = new SqliteCommand("select * from " + table + " order by id", conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    string text = "";
                    while (reader.Read())
                    {
                        // Invariant culture keeps 10.5 written with a dot whatever the locale,
                        // giving "1:10.5,5,2;".
                        text += reader.GetValue(0) + ":" + string.Join(",", Enumerable.Range(1, reader.FieldCount - 1).Select(i => Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture))) + ";";
                    }
                    // A table with no rows gives "".
                    rows[table] = text;
                }
            }
        }
        return rows;
    }
}
