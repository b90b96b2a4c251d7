/*
 * Test helpers drive the program's screens without a real user: Login builds the main LOGIN window
 * with the owner's fields filled from the database, Open attaches a screen to it, and Call, Click,
 * Key, Get and Set reach private handlers and fields by reflection. AnswerBoxes starts one timer,
 * shared by every test, that closes message boxes with Answer and records their text in Messages;
 * Login starts it, so a test should log in before a screen raises a box. Settings replaces the
 * screens' settings file for the life of a test. Rows, Scalar and Exec run parameterized SQL on
 * fresh connections built from the program's own DataLAccess connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: SALEPURCHASEMINIAPPLICATION.Tests.DisposeWindows]

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // The windows a test leaves open are disposed when it ends: left open, each test's LOGIN and screens stay on the
    // display, and under load the X client library of Mono's Windows Forms has broken down under their traffic.
    public sealed class DisposeWindowsAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            // The open forms are copied to an array first because disposing a form removes it from
            // Application.OpenForms, which must not change while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
        }
    }

    // Joins the program's screens as LOGIN does after a login, answers its message boxes, reads and writes rows.
    public static class App
    {
        /// <summary>
        /// Text of every box the timer closed, in order; Login clears it, so assertions see only
        /// the current test's boxes.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Result given to each box; Login resets it to Yes, so a test that wants No must set it
        /// after logging in.
        /// </summary>
        public static DialogResult Answer = DialogResult.Yes;
        static Timer boxes;

        public static string Organization { get { return Scalar("select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'"); } }
        public static string Session { get { return Scalar("select Session from PCSNP_SESSION where Status='True'"); } }
        public static string SubFirm { get { return Scalar("select Organization_Name from PCSNP_FIRM"); } }

        // message boxes are closed with Answer and their text kept in Messages
        public static void AnswerBoxes()
        {
            // Only one timer is ever created; later calls return here so that no box is answered
            // twice.
            if (boxes != null) return;
            boxes = new Timer { Interval = 50 };
            // A Windows Forms Timer ticks on the UI thread only while messages are pumped, as
            // inside a modal box's loop or Application.DoEvents.
            boxes.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The text comes from a private msgbox_text field when the box type has
                        // one, otherwise from its caption.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                        f.DialogResult = Answer;
                        // One box per tick; returning right away also leaves the OpenForms loop
                        // before the closing box changes the collection.
                        return;
                    }
            };
            boxes.Start();
        }

        // the main window as btnLogin_Click leaves it for the owner (type T)
        public static LOGIN Login()
        {
            AnswerBoxes();
            Messages.Clear();
            Answer = DialogResult.Yes;
            LOGIN login = new LOGIN();
            login.Show();
            login.lbluid.Text = "OWNER";
            login.lbluserlevel.Text = "T";
            login.label13.Text = Session;
            login.Text = "TELRONO->" + Organization;
            // The organization field is set by reflection, alongside the visible labels and title
            // filled above.
            Set(login, "organization", Organization);
            login.label9.Text = DateTime.Now.ToShortDateString();
            return login;
        }

        public static T Open<T>(LOGIN login, T form) where T : Form
        {
            // Owner links the screen to this login window, which is how the menu test later finds
            // the screen a menu opened.
            form.Owner = login;
            form.Show();
            // DoEvents lets Load and other queued messages run before the test reads the screen.
            Application.DoEvents();
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Each type from the runtime type up through its bases is searched with DeclaredOnly,
            // so private handlers declared on a base class are found too; a name with several
            // overloads on one type makes GetMethod throw.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    // With no arguments given, a two-parameter handler gets (target,
                    // EventArgs.Empty); explicit arguments such as a KeyEventArgs are passed
                    // unchanged.
                    if (args.Length == 0 && m.GetParameters().Length == 2)
                        args = new object[] { target, EventArgs.Empty };
                    // The handler's own exception reaches the test; the finally pumps messages
                    // queued by the handler even when it throws.
                    try { return m.Invoke(target, args); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                    finally { Application.DoEvents(); }
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Click passes null as the sender.
        /// </summary>
        public static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        /// <summary>
        /// KeyDown goes to the control first, then to the form only when the control left it
        /// unhandled and the form has KeyPreview on.
        /// </summary>
        public static void Key(Form form, Control control, Keys key)
        {
            control.Focus();
            KeyEventArgs e = new KeyEventArgs(key);
            foreach (string name in new[] { "OnKeyDown" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            if (!e.Handled && form.KeyPreview)
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Only fields are found, not properties; the cast unboxes, so T must match the field's
        /// exact type, as Get&lt;double&gt; for a double field.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, value); return; }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        // the program's settings file C:\SPMISCELLANEOUSREPORTS\SETTING.ini, here without the drive, holding these [SP]
        // keys until Dispose puts back what was there; the screens read it when they load
        public sealed class Settings : IDisposable
        {
            /// <summary>
            /// The path has no drive, so it resolves from the root of the current drive or
            /// filesystem.
            /// </summary>
            const string file = "/SPMISCELLANEOUSREPORTS/SETTING.ini";
            readonly string before;
            public Settings(params string[] keys)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // before is null when no file existed, so Dispose deletes only a file this class
                // created.
                before = File.Exists(file) ? File.ReadAllText(file) : null;
                // The file becomes a [SP] line followed by each key line as passed, for example
                // new Settings("KEY=VALUE").
                File.WriteAllLines(file, new[] { "[SP]" }.Concat(keys));
            }
            public void Dispose()
            {
                if (before == null) File.Delete(file); else File.WriteAllText(file, before);
            }
        }

        /// <summary>
        /// Each call returns a new, unopened connection; the caller opens and disposes it.
        /// </summary>
        public static SqlConnection Connection()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            return new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        static SqlCommand Command(SqlConnection con, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            // args are name/value pairs, so an odd trailing element is ignored; a null value is
            // sent as DBNull.Value and stored as SQL NULL.
            for (int i = 0; i + 1 < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        // Rows("select ... where A=@A", "@A", value, ...)
        public static DataTable Rows(string sql, params object[] args)
        {
            // The adapter opens and closes the connection itself during Fill.
            using (SqlConnection con = Connection())
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(Command(con, sql, args)).Fill(dt);
                return dt;
            }
        }

        public static string Scalar(string sql, params object[] args)
        {
            DataTable dt = Rows(sql, args);
            // Only the first cell of the first row is read; null when there is no row, and a
            // database NULL comes back as an empty string.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        public static int Exec(string sql, params object[] args)
        {
            using (SqlConnection con = Connection())
            {
                con.Open();
                // Returns the number of rows affected.
                return Command(con, sql, args).ExecuteNonQuery();
            }
        }
    }
}
