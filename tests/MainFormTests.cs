/*
 * Drives the panels through API on documents opened by StubOpenDoc from copies of sample.txt, each
 * test with its own temporary folder, Session and Preferences. The constructor opens panel "a" and
 * finds its grid; tests then select rows, click menu items and answer modal dialogs from a timer
 * that is armed before the click, since ShowDialog blocks until it is answered. Parallel runs are
 * off because all tests share the static gSession and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartsTrimOutCS.Tests
{
    /// <summary>
    /// Drives the panels through API as the host does, on the host stand-in built beside the tests.
    /// Each panel shows a fresh copy of stubs/sample.txt.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        [DllImport("PartsTrimOut.api", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr StubOpenDoc(String szPath);

        /// <summary>
        /// Returns the zero-based page the document is showing; the tests read it after selecting a
        /// row.
        /// </summary>
        [DllImport("PartsTrimOut.api", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 StubGetPageNum(IntPtr doc);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random temporary
        /// folder.
        /// </summary>
        private string szDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Session session = new Session();
        private List<IntPtr> docList = new List<IntPtr>();
        private IntPtr doc;
        private MainForm form;
        private DataGridView grid;

        public MainFormTests()
        {
            Directory.CreateDirectory(szDir);
            // Mono reads XDG_CONFIG_HOME for the application-data folder, so files written through
            // UISetting land in the temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", szDir);
            // gSession must be set before OpenPanel, because API calls do nothing without a
            // session.
            Session.gSession = session;
            Session.gPreferences = new Preferences();
            form = OpenPanel("a", out doc);
            // The grid is found by its control name, so renaming it in MainForm breaks every test.
            grid = (DataGridView)form.Controls["areaDataGridView"];
        }

        public void Dispose()
        {
            // Destroys every panel this test opened, including extra ones, and clears gSession so
            // the next test starts empty.
            docList.ForEach(session.DestoryMainForm);
            Session.gSession = null;
            Directory.Delete(szDir, true);
        }

        #region Jobs

        [Fact]
        public void ShowMainForm_ListsEachPartWithItsEdges()
        {
            Assert.True(form.Visible);
            Assert.Equal("pTrimOut：sample.txt", form.Text);
            // sample.txt holds three parts, one row each.
            Assert.Equal(3, grid.Rows.Count);
            // The third part lies on the second page, 595 points high: top and bottom are
            // measured from that page's top edge.
            string[] expected = { "3", "2", "12.70 mm", "284.34 mm", "12.70 mm", "197.20 mm", "9.52 mm", "287.51 mm", "9.52 mm", "200.38 mm" };
            // The first two cells show the one-based part number and page: row index 2 shows "3",
            // and its page, index 1 in StubGetPageNum, shows "2". The sizes are points converted
            // to millimetres, e.g. 36 × 25.4 / 72 = 12.70.
            for (int nCell = 0; nCell < expected.Length; nCell++){
                Assert.Equal(expected[nCell], grid.Rows[2].Cells[nCell].Value.ToString());
            }
        }

        [Fact]
        public void HideAndClose_KeepThePanelToShowAgain()
        {
            API.HideMainForm(doc);
            Assert.False(API.IsShowMainForm(doc));
            API.ShowMainForm(doc, IntPtr.Zero);
            Assert.True(API.IsShowMainForm(doc));

            // Closing hides the panel rather than disposing it, so the same instance comes back on
            // the next show.
            form.Close();
            Assert.False(API.IsShowMainForm(doc));
            Assert.False(form.IsDisposed);
            API.ShowMainForm(doc, IntPtr.Zero);
            Assert.True(form.Visible);
            Assert.Same(form, FindPanel(doc));
        }

        [Fact]
        public void DestoryMainForm_DisposesAndTheNextShowMakesANewPanel()
        {
            API.DestoryMainForm(doc);
            Assert.False(API.IsShowMainForm(doc));
            Assert.True(form.IsDisposed);

            API.ShowMainForm(doc, IntPtr.Zero);
            MainForm newForm = FindPanel(doc);
            Assert.NotSame(form, newForm);
            Assert.True(newForm.Visible);
        }

        [Fact]
        public void UpdateMainFormAndUpdateMenu_ReadTheEditedDocument()
        {
            // AddPart appends one part to the file; UpdateMainForm re-reads it (3 to 4 rows), and
            // so does the menu item at menu 1, item 0 (4 to 5).
            AddPart("a");
            API.UpdateMainForm(doc);
            Assert.Equal(4, grid.Rows.Count);

            AddPart("a");
            GetMenuItem(form, 1, 0).PerformClick();
            Assert.Equal(5, grid.Rows.Count);
        }

        [Fact]
        public void GetMainFormSelectIndex_IsTheSelectedRowOrMinusOne()
        {
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Assert.Equal(1, API.GetMainFormSelectIndex(doc));
            // With no row selected the index is -1, the same as for a handle that has no panel.
            grid.ClearSelection();
            Assert.Equal(-1, API.GetMainFormSelectIndex(doc));
            Assert.Equal(-1, API.GetMainFormSelectIndex(new IntPtr(1)));
        }

        [Fact]
        public void Exports_WriteThePartsBoxAndRememberTheFolder()
        {
            string szTrimOffered = null, szBleedOffered = null, szBleedFolder = null;
            List<string> msgList = new List<string>();
            // Records each message box's text from a private field of the box and presses its
            // default button.
            Func<Form, IButtonControl> readMsg = delegate (Form box) {
                msgList.Add((string)GetPrivate(box, "msgbox_text"));
                return box.AcceptButton;
            };
            SaveFileDialog saveDialog = (SaveFileDialog)GetPrivate(form, "pdfSaveFileDialog");
            grid.CurrentCell = grid.Rows[0].Cells[0];

            // Each export opens a save dialog and then a message box, so each call gets two
            // answers.
            AnswerDialogs(dialog => { szTrimOffered = TypeFileName(dialog, szDir); return dialog.AcceptButton; }, readMsg);
            GetMenuItem(form, 0, 0).PerformClick();
            AnswerDialogs(dialog => { szBleedFolder = saveDialog.InitialDirectory; szBleedOffered = TypeFileName(dialog, szDir); return dialog.AcceptButton; }, readMsg);
            GetMenuItem(form, 0, 1).PerformClick();
            // Writing into /proc fails, so this third export ends with the failure message.
            AnswerDialogs(dialog => { TypeFileName(dialog, "/proc"); return dialog.AcceptButton; }, readMsg);
            GetMenuItem(form, 0, 0).PerformClick();

            Assert.Equal("sample_T_0001.pdf", szTrimOffered);
            // Row 0 exports as part 0001, T for the trim box and B for the bleed box; the bleed
            // box is 9 points wider on each side (27 = 36 − 9, 815 = 806 + 9).
            Assert.Contains("/MediaBox [36 436 279 806]", File.ReadAllText(Path.Combine(szDir, "sample_T_0001.pdf")));
            Assert.Equal("sample_B_0001.pdf", szBleedOffered);
            // The second export's dialog opens in the folder the first export wrote to.
            Assert.Equal(szDir, szBleedFolder);
            Assert.Contains("/MediaBox [27 427 288 815]", File.ReadAllText(Path.Combine(szDir, "sample_B_0001.pdf")));
            Assert.Equal(new[] { "処理が正常終了しました。", "処理が正常終了しました。", "処理が異常終了しました。" }, msgList);
        }

        [Fact]
        public void Menus_OfferExportAndUpdateOnlyForTheActiveDocument()
        {
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // In order: trim export, bleed export and 更新.
            Assert.Equal(new[] { true, true, true }, GetMenuStates(form));

            grid.ClearSelection();
            // Without a selection both exports turn off while 更新 stays on.
            Assert.Equal(new[] { false, false, true }, GetMenuStates(form));

            IntPtr otherDoc;
            // Opening panel "b" makes it the active one, so all three items of panel "a" turn off
            // even with a row selected.
            OpenPanel("b", out otherDoc);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Assert.Equal(new[] { false, false, false }, GetMenuStates(form));
        }

        [Fact]
        public void Preferences_OkChangesTheGettersAndRefreshesEveryPanel_CancelChangesNothing()
        {
            IntPtr otherDoc;
            MainForm otherForm = OpenPanel("b", out otherDoc);
            // Both files gain a part before OK, so four rows in each grid show that every panel
            // was refreshed.
            AddPart("a");
            AddPart("b");
            AnswerDialogs(dialog => {
                ((NumericUpDown)dialog.Controls["lineWidthNumericUpDown"]).Value = 2.5m;
                ((CheckBox)dialog.Controls["colorCheckBox"]).Checked = false;
                dialog.Controls["trimColorButton"].BackColor = Color.FromArgb(1, 2, 3);
                dialog.Controls["bleedColorButton"].BackColor = Color.FromArgb(4, 5, 6);
                return dialog.AcceptButton;
            });
            // Menu 1, item 2 opens the preferences dialog.
            GetMenuItem(form, 1, 2).PerformClick();

            Assert.Equal(2.5, API.GetTomboLineWidth());
            Assert.False(API.GetTomboColorCheck());
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { API.GetTrimColorR(), API.GetTrimColorG(), API.GetTrimColorB(), API.GetBleedColorR(), API.GetBleedColorG(), API.GetBleedColorB() });
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(4, ((DataGridView)otherForm.Controls["areaDataGridView"]).Rows.Count);

            // After Cancel the extra part stays unread and the width stays 2.5: Cancel neither
            // saves nor refreshes.
            AddPart("a");
            AnswerDialogs(dialog => {
                ((NumericUpDown)dialog.Controls["lineWidthNumericUpDown"]).Value = 5m;
                return dialog.CancelButton;
            });
            GetMenuItem(form, 1, 2).PerformClick();
            Assert.Equal(2.5, API.GetTomboLineWidth());
            Assert.Equal(4, grid.Rows.Count);
        }

        [Fact]
        public void NoSession_ApiCallsDoNothing()
        {
            Session.gSession = null;
            IntPtr otherDoc = StubOpenDoc(Path.Combine(szDir, "none.txt"));
            API.ShowMainForm(otherDoc, IntPtr.Zero);
            // With gSession null none of these calls reaches a panel, so panel "a" stays visible,
            // yet IsShowMainForm reports false.
            API.UpdateMainForm(doc);
            API.HideMainForm(doc);
            API.DestoryMainForm(doc);
            Assert.Null(FindPanel(otherDoc));
            Assert.True(form.Visible);
            Assert.False(API.IsShowMainForm(doc));
            Assert.Equal(-1, API.GetMainFormSelectIndex(doc));
        }

        [Fact]
        public void SelectingAPart_MovesTheViewToItsOwnPage()
        {
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Row 1 lies on page index 0 and row 2 on page index 1.
            Assert.Equal(0, StubGetPageNum(doc));
            grid.CurrentCell = grid.Rows[2].Cells[0];
            Assert.Equal(1, StubGetPageNum(doc));
        }

        #endregion


        #region Helpers

        private MainForm OpenPanel(string szName, out IntPtr newDoc)
        {
            string szPath = Path.Combine(szDir, szName);
            // Each document gets its own subfolder, so every panel shows a file named sample.txt,
            // which the title and export names rely on.
            Directory.CreateDirectory(szPath);
            szPath = Path.Combine(szPath, "sample.txt");
            // sample.txt is copied from beside the test assembly so that AddPart edits only this
            // test's copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.txt"), szPath);
            newDoc = StubOpenDoc(szPath);
            docList.Add(newDoc);
            API.ShowMainForm(newDoc, IntPtr.Zero);
            return FindPanel(newDoc);
        }

        private static MainForm FindPanel(IntPtr avDoc)
        {
            // Returns null when no open form carries the handle.
            foreach (Form openForm in Application.OpenForms){
                MainForm panel = openForm as MainForm;
                if (panel != null && panel.AVDoc == avDoc){
                    return panel;
                }
            }
            return null;
        }

        private void AddPart(string szName)
        {
            // Appends one more part line; the grid shows it only after a refresh.
            File.AppendAllText(Path.Combine(szDir, szName, "sample.txt"), "part 1 0 100 100 0 0 100 100 0\n");
        }

        /// <summary>
        /// Answers the modal dialogs that open after this call, in turn, each with the button its
        /// function picks. A dialog is answered a second after it is seen open, since Mono's file
        /// dialog hangs when it is answered while it still fills its list.
        /// </summary>
        private static void AnswerDialogs(params Func<Form, IButtonControl>[] answers)
        {
            int nAnswer = 0;
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += delegate {
                foreach (Form openForm in Application.OpenForms){
                    // Only the first modal form found is answered, one per tick; a dialog that
                    // opens from that click is answered on a later tick.
                    if (openForm.Modal){
                        IButtonControl button = answers[nAnswer++](openForm);
                        // The timer is disposed before the last click, so no tick fires once every
                        // answer has been used.
                        if (nAnswer == answers.Length){
                            timer.Dispose();
                        }
                        button.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Puts the file name that the save dialog offers into the given folder, and returns it.
        /// </summary>
        private static string TypeFileName(Form dialog, string szFolder)
        {
            // The file-name box is recognised as the combo box whose text ends with ".pdf".
            foreach (Control control in dialog.Controls){
                if (control is ComboBox && control.Text.EndsWith(".pdf")){
                    string szOffered = control.Text;
                    control.Text = Path.Combine(szFolder, szOffered);
                    return szOffered;
                }
            }
            return null;
        }

        private static object GetPrivate(object obj, string szName)
        {
            // Reads a non-public instance field by reflection.
            return obj.GetType().GetField(szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Opens and closes both menus as a user would, and returns whether the two export items
        /// and 更新 are enabled.
        /// </summary>
        private static bool[] GetMenuStates(MainForm panel)
        {
            foreach (ToolStripMenuItem menu in panel.MainMenuStrip.Items){
                menu.ShowDropDown();
                menu.HideDropDown();
            }
            return new[] { GetMenuItem(panel, 0, 0).Enabled, GetMenuItem(panel, 0, 1).Enabled, GetMenuItem(panel, 1, 0).Enabled };
        }

        private static ToolStripMenuItem GetMenuItem(MainForm panel, int nMenu, int nItem)
        {
            // Menu 0 holds the two exports; menu 1 holds 更新 at 0 and the preferences item at 2.
            ToolStripMenuItem menu = (ToolStripMenuItem)panel.MainMenuStrip.Items[nMenu];
            return (ToolStripMenuItem)menu.DropDownItems[nItem];
        }

        #endregion
    }
}
