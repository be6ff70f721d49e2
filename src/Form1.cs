/*
 * Lets a user pick a folder, find the text between a start tag and an end tag named by an ID
 * marker in one of its files, and replace that text with new input. A marker has the form Keyword,
 * ID, '_', start tag, '_', end tag, '_', and the next start tag after it opens the content.
 * Bdir_Click stores the folder in pageDir. Bsearch_Click scans the files and keeps the file path,
 * the text before the content and the text after it in fields. Btransmit_Click writes those fields
 * back around the input box's text, so a search must succeed before a transmit does anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using MinimalHTML.My;

namespace MinimalHTML
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally so the form's own cleanup runs even if disposing the
            // component list throws.
            try
            {
                if ((disposing && components is not null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Bsearch = new System.Windows.Forms.Button();
            Btransmit = new System.Windows.Forms.Button();
            TID = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            Bdir = new System.Windows.Forms.Button();
            Tinput = new System.Windows.Forms.TextBox();
            Loutput = new System.Windows.Forms.Label();
            fd = new System.Windows.Forms.FolderBrowserDialog();
            SuspendLayout();
            // 
            // Bsearch
            // 
            Bsearch.Location = new System.Drawing.Point(197, 35);
            Bsearch.Name = "Bsearch";
            Bsearch.Size = new System.Drawing.Size(75, 23);
            Bsearch.TabIndex = 0;
            Bsearch.Text = "Search";
            Bsearch.UseVisualStyleBackColor = true;
            // 
            // Btransmit
            // 
            Btransmit.Location = new System.Drawing.Point(197, 226);
            Btransmit.Name = "Btransmit";
            Btransmit.Size = new System.Drawing.Size(75, 23);
            Btransmit.TabIndex = 2;
            Btransmit.Text = "Transmit";
            Btransmit.UseVisualStyleBackColor = true;
            // 
            // TID
            // 
            TID.Location = new System.Drawing.Point(39, 35);
            TID.Name = "TID";
            TID.Size = new System.Drawing.Size(145, 20);
            TID.TabIndex = 3;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(12, 38);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(21, 13);
            Label1.TabIndex = 4;
            Label1.Text = "ID:";
            // 
            // Bdir
            // 
            Bdir.Location = new System.Drawing.Point(12, 6);
            Bdir.Name = "Bdir";
            Bdir.Size = new System.Drawing.Size(260, 23);
            Bdir.TabIndex = 5;
            Bdir.Text = "Pick directory";
            Bdir.UseVisualStyleBackColor = true;
            // 
            // Tinput
            // 
            Tinput.Location = new System.Drawing.Point(15, 143);
            Tinput.Multiline = true;
            Tinput.Name = "Tinput";
            Tinput.Size = new System.Drawing.Size(260, 79);
            Tinput.TabIndex = 7;
            // 
            // Loutput
            // 
            Loutput.AutoSize = true;
            Loutput.BackColor = System.Drawing.Color.White;
            Loutput.Location = new System.Drawing.Point(15, 65);
            Loutput.MinimumSize = new System.Drawing.Size(250, 75);
            Loutput.Name = "Loutput";
            Loutput.Size = new System.Drawing.Size(250, 75);
            Loutput.TabIndex = 8;
            Loutput.Text = " ";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(280, 253);
            Controls.Add(Loutput);
            Controls.Add(Tinput);
            Controls.Add(Bdir);
            Controls.Add(Label1);
            Controls.Add(TID);
            Controls.Add(Btransmit);
            Controls.Add(Bsearch);
            Name = "Form1";
            ShowIcon = false;
            Text = "MinimalHTML";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Each control lives in a private field reached through the matching property below, and
        /// those property setters are where click handlers are attached.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Bsearch")]
        private System.Windows.Forms.Button _Bsearch;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Btransmit")]
        private System.Windows.Forms.Button _Btransmit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TID")]
        private System.Windows.Forms.TextBox _TID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Bdir")]
        private System.Windows.Forms.Button _Bdir;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Tinput")]
        private System.Windows.Forms.TextBox _Tinput;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Loutput")]
        private System.Windows.Forms.Label _Loutput;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("fd")]
        private System.Windows.Forms.FolderBrowserDialog _fd;

        /// <summary>
        /// InitializeComponent assigns through this property, so this setter is what wires
        /// Bsearch_Click to the new button. Assigning another button moves the handler from the old
        /// button to the new one, and the removal matches because delegates for the same method on
        /// the same form compare equal. Synchronized makes concurrent setters on one form instance
        /// run one at a time.
        /// </summary>
        internal virtual System.Windows.Forms.Button Bsearch
        {
            get
            {
                return _Bsearch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(Bsearch_Click);
                if (_Bsearch is not null)
                {
                    _Bsearch.Click -= handler;
                }

                _Bsearch = value;
                if (_Bsearch is not null)
                {
                    _Bsearch.Click += handler;
                }
            }
        }

        /// <summary>
        /// Same pattern as Bsearch, wiring Btransmit_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button Btransmit
        {
            get
            {
                return _Btransmit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(Btransmit_Click);
                if (_Btransmit is not null)
                {
                    _Btransmit.Click -= handler;
                }

                _Btransmit = value;
                if (_Btransmit is not null)
                {
                    _Btransmit.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain store with no event wiring, because the search reads TID.Text directly when Search
        /// is clicked.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TID
        {
            get
            {
                return _TID;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TID = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        /// <summary>
        /// Same pattern as Bsearch, wiring Bdir_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button Bdir
        {
            get
            {
                return _Bdir;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(Bdir_Click);
                if (_Bdir is not null)
                {
                    _Bdir.Click -= handler;
                }

                _Bdir = value;
                if (_Bdir is not null)
                {
                    _Bdir.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox Tinput
        {
            get
            {
                return _Tinput;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Tinput = value;
            }
        }

        internal virtual System.Windows.Forms.Label Loutput
        {
            get
            {
                return _Loutput;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Loutput = value;
            }
        }

        internal virtual System.Windows.Forms.FolderBrowserDialog fd
        {
            get
            {
                return _fd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _fd = value;
            }
        }

        public Form1()
        {
            // The marker prefix every search looks for; nothing else in this form assigns it.
            Keyword = "MHI_";
            InitializeComponent();
        }

        /// <summary>
        /// pageDir is set by Bdir_Click. The four fields after it are set together by a successful
        /// search and read by Btransmit_Click.
        /// </summary>
        private string Keyword;
        private string pageDir;
        private string IDfile;
        private string IDContent;
        private string foreText;
        private string afterText;

        private void Bdir_Click(object sender, EventArgs e)
        {
            // Only an OK result replaces pageDir, so cancelling keeps the earlier folder, or
            // leaves it null if none was chosen.
            if (fd.ShowDialog() == DialogResult.OK)
                pageDir = fd.SelectedPath;
        }

        private void Bsearch_Click(object sender, EventArgs e)
        {
            string text;
            string txtID;
            int posKeyWord;
            string IDbegins;
            string IDends;
            int pos;
            // pageDir stays null until a folder is picked, and the ?? turns null into an empty
            // string so one test covers both.
            if ((pageDir ?? "") == (""))
            {
                Loutput.Text = "Please choose a directory";
            }
            else
            {
                txtID = TID.Text;
                if ((txtID ?? "") == (""))
                {
                    Loutput.Text = "Please choose an ID";
                }
                else
                {
                    pos = 0;
                    // Clearing IDContent first means a search that finds nothing blocks Transmit
                    // even after an earlier success. IDfile, foreText and afterText keep their old
                    // values, but Transmit never uses them while IDContent is empty.
                    IDContent = "";
                    foreach (var file in MyProject.Computer.FileSystem.GetFiles(pageDir))
                    {
                        text = My.MyProject.Computer.FileSystem.ReadAllText(file);
                        // InStr is 1-based and returns 0 when the marker is missing. The marker is
                        // Keyword plus the ID and its '_', for example "MHI_7_", so ID 7 does not
                        // match "MHI_70_". Every file in pageDir is checked, but not its
                        // subfolders. If several files match, the last one read wins, because
                        // IDfile, foreText and afterText are overwritten each time.
                        posKeyWord = Strings.InStr(text, Keyword + txtID + "_", CompareMethod.Binary);
                        if (posKeyWord != 0)
                        {
                            IDbegins = "";
                            IDends = "";
                            // Read as a 0-based index, pos now points at the first character after
                            // the marker's closing '_'. For "MHI_7_" at 1-based 1, pos is 1 + 4 +
                            // 1 = 6, just past the '_' at index 5. Because of checked, an overflow
                            // throws instead of wrapping.
                            pos = checked(posKeyWord + Strings.Len(Keyword) + Strings.Len(txtID));
                            // This collects the start tag up to the next '_'. In the example it
                            // reads "<b>" and stops at index 9. If no '_' follows, it stops at the
                            // end of the text.
                            while (pos < text.Length && text[pos] != '_')
                            {
                                IDbegins += text[pos];
                                pos = checked(pos + 1);
                            }
                            // Skips the '_' that separates the start tag from the end tag.
                            pos = checked(pos + 1);
                            // Collects the end tag the same way, stopping at the next '_' or at
                            // the end of the text.
                            while (pos < text.Length && text[pos] != '_')
                            {
                                IDends += text[pos];
                                pos = checked(pos + 1);
                            }
                            // The search starts at 1-based pos, which is 0-based 13, so it finds
                            // the first start tag after the marker. The result is the 0-based
                            // index of the first content character. If "<b>" first appears at
                            // 1-based 20, IDContentPos is 20 + 3 - 1 = 22. A file whose marker is cut
                            // short, or with no start tag after it, is skipped.
                            int IDbeginsPos = Strings.InStr(pos, text, IDbegins, CompareMethod.Binary);
                            if (pos < text.Length && IDbeginsPos != 0)
                            {
                                int IDContentPos = checked(IDbeginsPos + Strings.Len(IDbegins) - 1);
                                // The search starts at 1-based IDContentPos, just inside the start tag.
                                // Subtracting 1 gives the 0-based start of the end tag. If the end
                                // tag is missing, this is -1 and the file is skipped.
                                int IDendsPos = checked(Strings.InStr(IDContentPos, text, IDends, CompareMethod.Binary) - 1);
                                // An equal value means empty content. That is stored, but then
                                // reported as no match and blocks Transmit, since both test
                                // IDContent for emptiness.
                                if (IDendsPos >= IDContentPos)
                                {
                                    IDfile = file;
                                    // Remove(IDendsPos) keeps the characters before the end tag,
                                    // and Remove(0, IDContentPos) drops everything up to the end
                                    // of the start tag. With IDContentPos 22 and IDendsPos 30,
                                    // that leaves the 8 characters at indices 22 to 29.
                                    IDContent = text.Remove(IDendsPos).Remove(0, IDContentPos);
                                    // foreText ends with the start tag (indices 0 to 21 in that
                                    // example) and afterText starts with the end tag (from 30), so
                                    // foreText + IDContent + afterText rebuilds the file text
                                    // exactly.
                                    foreText = text.Remove(IDContentPos);
                                    afterText = text.Remove(0, IDendsPos);
                                }
                            }
                        }
                    }
                    // IDContent is empty here both when nothing matched and when the last match
                    // had nothing between its tags.
                    if ((IDContent ?? "") != (""))
                        Loutput.Text = IDContent;
                    else
                        Loutput.Text = "No matching IDs found";
                }
            }
        }

        private void Btransmit_Click(object sender, EventArgs e)
        {
            // IDContent is non-empty only after a search that found content, so this test also
            // covers IDfile, foreText and afterText, which that search set together.
            if ((IDContent ?? "") == (""))
                Loutput.Text = "PLease choose a directory and an ID";
            else
            {
                // With append set to false, the whole file is replaced by the saved surroundings
                // plus the input box's text, so only the part between the tags differs. The
                // surroundings are the text read at search time, not the file's current contents.
                My.MyProject.Computer.FileSystem.WriteAllText(IDfile, foreText + Tinput.Text + afterText, false);
                // The box appears only after WriteAllText has returned.
                Interaction.MsgBox("Successfully overwritten", MsgBoxStyle.OkOnly);
            }
        }
    }
}
