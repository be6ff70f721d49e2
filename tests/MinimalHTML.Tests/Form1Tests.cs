/*
 * Drives the Windows Forms app end to end: each test runs on its own STA thread through OnSta,
 * uses the shared Form1 from MyProject.Forms, clicks its buttons and checks the label text or the
 * files under a fresh temporary folder. A dialog or message box opened by a click would block that
 * click, so WhenOpen polls the open forms from the UI thread's timer and answers the first match.
 * WithForm1 sets the private page folder by reflection before each job and clears
 * MyProject.Forms.Form1 afterwards, so the next test gets a new form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MinimalHTML.My;
using Xunit;

namespace MinimalHTML.Tests
{
    // One class, so xunit runs these one at a time: Mono's Windows Forms keeps one UI per process.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path gives each test instance its own empty folder, since
        /// xunit builds a new instance for each test.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// Recursive delete, so the html files a test wrote go with the folder, even after a failed
        /// test.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Windows Forms needs an STA thread; any exception from the action is rethrown on the test
        /// thread with its original stack trace.
        /// </summary>
        private static void OnSta(Action action)
        {
            ExceptionDispatchInfo error = null;
            // Background, so a form that never closes cannot keep the test process alive after the
            // timeout assertion fails.
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A form left open ends the test here after 60 seconds instead of hanging it.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the form did not close");
            error?.Throw();
        }

        // Answers, from the UI thread's message loop, the first open form that is found: Form1, a dialog or a message box.
        private static System.Windows.Forms.Timer WhenOpen(Func<Form, bool> found, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the thread running the message loop, including a
            // modal dialog's nested loop, so the answer runs on the UI thread every 200 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(found);
                if (form is null) return;
                // Stopped before answering, so a later tick cannot answer again while the answer
                // itself is still running.
                timer.Stop();
                answer(form);
            };
            timer.Start();
            // Returned so callers dispose it with using, which also stops a timer that never found
            // its form.
            return timer;
        }

        private static bool IsNotForm1(Form form) => !(form is Form1);

        // The folder the dialog's OK gives, set as Pick directory sets it.
        private static readonly FieldInfo PageDir = typeof(Form1).GetField("pageDir", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// A null pageDir leaves the form with no folder, which is how tests reach the
        /// choose-a-directory message.
        /// </summary>
        private static void WithForm1(string pageDir, Action<Form1> job) => OnSta(() =>
        {
            var form = MyProject.Forms.Form1;
            form.Show();
            PageDir.SetValue(form, pageDir);
            // Clearing Form1 in finally makes the next WithForm1 or Main call create a new form
            // even when the job throws.
            try { job(form); }
            finally { MyProject.Forms.Form1 = null; }
        });

        [Fact]
        public void MainOpensForm1AndReturnsWhenItIsClosed()
        {
            OnSta(() =>
            {
                Form opened = null;
                // Closing the main form ends Run, since ShutdownStyle is AfterMainFormCloses, so
                // Main returns and the checks below run.
                using (WhenOpen(f => true, f => (opened = f).Close()))
                    MyApplication.Main(new string[0]);
                Assert.IsType<Form1>(opened);
                Assert.Same(opened, MyProject.Forms.m_Form1);
                Assert.True(opened.IsDisposed);
                Assert.Equal("MinimalHTML", opened.Text);
            });
        }

        [Fact]
        public void PickDirectoryTakesTheFolderOnOkAndKeepsItOnCancel()
        {
            WithForm1(null, form =>
            {
                // Preset so OK on the folder dialog yields dir; the second round picks another
                // path and Cancel must leave dir in place.
                form.fd.SelectedPath = dir;
                using (WhenOpen(IsNotForm1, f => f.AcceptButton.PerformClick()))
                    form.Bdir.PerformClick();
                Assert.Equal(dir, PageDir.GetValue(form));
                form.fd.SelectedPath = Path.GetTempPath();
                using (WhenOpen(IsNotForm1, f => f.CancelButton.PerformClick()))
                    form.Bdir.PerformClick();
                Assert.Equal(dir, PageDir.GetValue(form));
            });
        }

        [Fact]
        public void SearchShowsTheSectionAfterTheMarkerInTheFileThatHoldsIt()
        {
            File.WriteAllText(Path.Combine(dir, "a.html"), "<p><b>other</b></p>");
            // Markers read MHI_id_starttag_endtag_; searching 7 must skip the MHI_70 marker and
            // return "wanted", the first start-to-end section after its own marker, not "before"
            // or "later".
            File.WriteAllText(Path.Combine(dir, "b.html"), "<b>before</b><!-- MHI_70_<i>_</i>_ --><i>70</i><!-- MHI_7_<b>_</b>_ --><p><b>wanted</b> <b>later</b></p>");
            File.WriteAllText(Path.Combine(dir, "c.html"), "<p>MHI_2_<b></p>");
            File.WriteAllText(Path.Combine(dir, "d.html"), "<!-- MHI_3_<u>_</u>_ --> no start tag");
            File.WriteAllText(Path.Combine(dir, "e.html"), "<!-- MHI_4_<u>_</u>_ --><u>no end tag");
            File.WriteAllText(Path.Combine(dir, "f.html"), "<!-- MHI_5_<b>_</b>_ --><b>f</b>");
            File.WriteAllText(Path.Combine(dir, "g.html"), "<!-- MHI_5_<b>_</b>_ --><b>g</b>");
            WithForm1(dir, form =>
            {
                form.TID.Text = "7";
                form.Bsearch.PerformClick();
                Assert.Equal("wanted", form.Loutput.Text);
                // A marker cut short, or with no start or end tag after it, holds no section.
                foreach (string id in new[] { "2", "3", "4" })
                {
                    form.TID.Text = id;
                    form.Bsearch.PerformClick();
                    Assert.Equal("No matching IDs found", form.Loutput.Text);
                }
                // Of two files that hold the marker, the last one read wins.
                form.TID.Text = "5";
                form.Bsearch.PerformClick();
                // The expectation follows GetFiles order, the order the files are read in, rather
                // than assuming f or g.
                string last = MyProject.Computer.FileSystem.GetFiles(dir).Last(f => File.ReadAllText(f).Contains("MHI_5_"));
                Assert.Equal(Path.GetFileNameWithoutExtension(last), form.Loutput.Text);
            });
        }

        [Fact]
        public void TransmitWritesTheInputInPlaceOfTheSection()
        {
            string file = Path.Combine(dir, "page.html");
            // Here the marker is plain text, not an html comment; only the first h1 after it is
            // replaced, so "Kept" stays.
            File.WriteAllText(file, "<html>MHI_42_<h1>_</h1>_\n<h1>Old title</h1>\n<h1>Kept</h1></html>");
            WithForm1(dir, form =>
            {
                form.TID.Text = "42";
                form.Bsearch.PerformClick();
                form.Tinput.Text = "New title";
                // Transmit opens a form besides Form1; closing it lets the click return.
                using (WhenOpen(IsNotForm1, f => f.Close()))
                    form.Btransmit.PerformClick();
            });
            Assert.Equal("<html>MHI_42_<h1>_</h1>_\n<h1>New title</h1>\n<h1>Kept</h1></html>", File.ReadAllText(file));
        }

        [Fact]
        public void SearchAndTransmitSayWhatIsMissing()
        {
            string file = Path.Combine(dir, "page.html");
            File.WriteAllText(file, "MHI_1_<i>_</i>_<i>text</i>");
            // Checked in turn: no folder, then a folder with an empty ID, then an ID no file
            // holds.
            WithForm1(null, form =>
            {
                form.TID.Text = "1";
                form.Bsearch.PerformClick();
                Assert.Equal("Please choose a directory", form.Loutput.Text);
            });
            WithForm1(dir, form =>
            {
                form.Bsearch.PerformClick();
                Assert.Equal("Please choose an ID", form.Loutput.Text);
                form.TID.Text = "2";
                form.Bsearch.PerformClick();
                Assert.Equal("No matching IDs found", form.Loutput.Text);
                form.Tinput.Text = "lost";
                form.Btransmit.PerformClick();
                Assert.Equal("PLease choose a directory and an ID", form.Loutput.Text);
            });
            // A transmit with no section found leaves the file unchanged.
            Assert.Equal("MHI_1_<i>_</i>_<i>text</i>", File.ReadAllText(file));
        }
    }
}
