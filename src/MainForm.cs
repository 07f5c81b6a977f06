/*
 * Shows a list of part areas for one PDF view and exports a chosen area's trim or bleed region
 * through a native plug-in library. The caller sets AVDoc, after which Load and the update command
 * call UpdateInfo: it asks the library to recompute, reads back XML, deserializes it into AreaInfo
 * and refills the grid through UpdateAreaList. The grid's row index is used as the index into
 * AreaInfo.PartsDataList for page jumps and exports. Menu items are enabled only while the host's
 * active document is AVDoc, and closing by the user hides the form rather than destroying it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.IO;
using System.Xml.Serialization;

namespace PartsTrimOutCS
{
    public partial class MainForm : Form
    {
        #region  Acrobat_SDK 

        /// <summary>
        /// Native entry points; most take the view document handle kept in AVDoc, and calls that
        /// carry strings use UTF-16 marshalling.
        /// </summary>
        [DllImport("PartsTrimOut.api", EntryPoint = "AcroGetPDFPath", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern String AcroGetPDFPath(IntPtr doc);

        [DllImport("PartsTrimOut.api", EntryPoint = "AcroViewRedraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void AcroViewRedraw(IntPtr doc);

        [DllImport("PartsTrimOut.api", EntryPoint = "AcroViewRedrawAll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void AcroViewRedrawAll();
        
        [DllImport("PartsTrimOut.api", EntryPoint = "UpdateTomboInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern void UpdateTomboInfo(IntPtr doc);

        [DllImport("PartsTrimOut.api", EntryPoint = "GetTomboInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern String GetTomboInfo(IntPtr doc);

        [DllImport("PartsTrimOut.api", EntryPoint = "GetUnitString", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern String GetUnitString(double dVal);

        [DllImport("PartsTrimOut.api", EntryPoint = "AcroViewSetPageNum", CallingConvention = CallingConvention.Cdecl)]
        private static extern void AcroViewSetPageNum(IntPtr doc, Int32 nIndex);

        /// <summary>
        /// Fills the page's media box through four references in left, top, right, bottom order,
        /// and the call in UpdateAreaList passes them in that same order.
        /// </summary>
        [DllImport("PartsTrimOut.api", EntryPoint = "AcroPageGetMediaBox", CallingConvention = CallingConvention.Cdecl)]
        private static extern void AcroPageGetMediaBox(IntPtr doc, Int32 nPage, ref float fLeft, ref float fTop, ref float fRight, ref float fBottom);

        /// <summary>
        /// Returns true on success; nIndex is a position in the parts list, not a part ID.
        /// </summary>
        [DllImport("PartsTrimOut.api", EntryPoint = "AcroOutTrimArea", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool AcroOutTrimArea(IntPtr doc, Int32 nIndex, String szPath);

        [DllImport("PartsTrimOut.api", EntryPoint = "AcroOutBleedArea", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool AcroOutBleedArea(IntPtr doc, Int32 nIndex, String szPath);

        [DllImport("PartsTrimOut.api", EntryPoint = "AcroGetActiveDoc", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr AcroGetActiveDoc();

        /// <summary>
        /// Stays zero until the caller assigns it before showing the form. The menu handlers
        /// compare it with the active document.
        /// </summary>
        public IntPtr AVDoc = IntPtr.Zero;
        /// <summary>
        /// Replaced as a whole on each successful UpdateInfo; the grid rows mirror its list order.
        /// </summary>
        public PartsInfo AreaInfo = new PartsInfo();

        #endregion


        #region Public methods

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try{
                // Relies on AVDoc already being set; any failure here is swallowed, leaving the
                // default title and an empty grid.
                string szPath = AcroGetPDFPath(AVDoc);
                this.Text = "pTrimOut：" + System.IO.Path.GetFileName(szPath);
                UpdateInfo();
            }catch{
            }
        }

        public void UpdateInfo()
        {
            // The recompute must run before GetTomboInfo so that the XML read next reflects the
            // current document.
            UpdateTomboInfo(AVDoc);
            string szInfo = GetTomboInfo(AVDoc);

            XmlSerializer xml = new XmlSerializer(typeof(PartsInfo));
            System.IO.StringReader sr = new System.IO.StringReader(szInfo);
            // If deserialization throws, AreaInfo and the grid keep their previous contents and
            // the exception reaches the caller.
            AreaInfo = (PartsInfo)xml.Deserialize(sr);
            UpdateAreaList();
        }

        public void UpdateAreaList()
        {
            areaDataGridView.Rows.Clear();

            // Rows are appended in list order and users cannot add or delete rows, so row n stays
            // tied to list entry n.
            foreach (PartsData data in AreaInfo.PartsDataList)
            {
                float fLeft = 0, fRight = 0, fTop = 0, fBottom = 0;
                AcroPageGetMediaBox(AVDoc, data.Page, ref fLeft, ref fTop, ref fRight, ref fBottom);
                // Turns fBottom into the page height, e.g. top 842 and bottom 0 give 842.
                fBottom = fTop - fBottom;

                int nRow = areaDataGridView.Rows.Add();

                // ID and page are stored zero-based and shown one-based.
                areaDataGridView.Rows[nRow].Cells[0].Value = data.ID + 1;
                areaDataGridView.Rows[nRow].Cells[1].Value = data.Page + 1;

                string szUnit = GetUnitString(data.TrimBox.left);
                areaDataGridView.Rows[nRow].Cells[2].Value = szUnit;

                szUnit = GetUnitString(data.TrimBox.right);
                areaDataGridView.Rows[nRow].Cells[3].Value = szUnit;

                // Top and bottom edges are shown as the height minus the stored value, e.g. height
                // 842 and trim top 800 show 42; left and right are shown unchanged.
                szUnit = GetUnitString(fBottom - data.TrimBox.top);
                areaDataGridView.Rows[nRow].Cells[4].Value = szUnit;

                szUnit = GetUnitString(fBottom - data.TrimBox.bottom);
                areaDataGridView.Rows[nRow].Cells[5].Value = szUnit;

                szUnit = GetUnitString(data.BleedBox.left);
                areaDataGridView.Rows[nRow].Cells[6].Value = szUnit;

                szUnit = GetUnitString(data.BleedBox.right);
                areaDataGridView.Rows[nRow].Cells[7].Value = szUnit;

                szUnit = GetUnitString(fBottom - data.BleedBox.top);
                areaDataGridView.Rows[nRow].Cells[8].Value = szUnit;

                szUnit = GetUnitString(fBottom - data.BleedBox.bottom);
                areaDataGridView.Rows[nRow].Cells[9].Value = szUnit;
            }
        }

        /// <summary>
        /// Returns -1 when nothing is selected; MultiSelect is off, so at most one row counts.
        /// </summary>
        public Int32 GetInfoSelectIndex()
        {
            Int32 nIndex = -1;

            if (areaDataGridView.SelectedRows.Count > 0){
                nIndex = areaDataGridView.SelectedRows[0].Index;
            }
            return nIndex;
        }

        private void areaDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            Int32 nIndex = GetInfoSelectIndex();
            if (nIndex >= 0){
                // Moves the view to the selected part's zero-based page, then redraws it.
                PartsData data = (PartsData)AreaInfo.PartsDataList[nIndex];
                AcroViewSetPageNum(AVDoc, data.Page);
                AcroViewRedraw(AVDoc);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into hiding, so the form, AVDoc and
            // AreaInfo survive for reuse; closes for other reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing){
                e.Cancel = true;
                this.Visible = false;
                AcroViewRedraw(AVDoc);
            }
        }

        #endregion


        #region Method Event

        private void logoPictureBox_Click(object sender, EventArgs e)
        {
            // Starts the shell's default handler for a fixed web address.
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        private void fileMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool bEnable = false;
            IntPtr currentDoc = AcroGetActiveDoc();
            // Export needs both that the active document is this form's document and that a row is
            // selected.
            if (currentDoc != IntPtr.Zero && currentDoc == AVDoc){
                int nIndex = GetInfoSelectIndex();
                if (nIndex >= 0){
                    bEnable = true;
                }
            }
            trimOutMenuItem.Enabled = bEnable;
            bleedOutMenuItem.Enabled = bEnable;
        }

        private void editMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool bEnable = false;
            IntPtr currentDoc = AcroGetActiveDoc();
            // Update is allowed only when the active document matches AVDoc, so the refresh never
            // reads data for a different view.
            if (currentDoc != IntPtr.Zero && currentDoc == AVDoc){
                bEnable = true;
            }
            updateMenuItem.Enabled = bEnable;
        }

        private string GetLastFileName()
        {
            string szPath = "";
            try{
                // A read failure yields an empty path, so the save dialog keeps its own starting
                // folder.
                UISetting setting = UISetting.Read();
                szPath = setting.SavePath;
            }catch{
            }
            return szPath;
        }

        private void SetLastFileName(string szPath)
        {
            try{
                // Saves a new UISetting holding only the chosen path; write errors are ignored.
                UISetting setting = new UISetting();
                setting.SavePath = szPath;
                setting.Write();
            }catch{
            }
        }

        private void trimOutMenuItem_Click(object sender, EventArgs e)
        {
            try{
                // Does nothing when no row is selected, which the menu enabling normally prevents.
                Int32 nIndex = GetInfoSelectIndex();
                if (nIndex < 0){
                    return;
                }

                PartsData data = (PartsData)AreaInfo.PartsDataList[nIndex];

                string szOldPath = GetLastFileName();
                if (!String.IsNullOrEmpty(szOldPath)){
                    pdfSaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(szOldPath);
                }
                string szPath = AcroGetPDFPath(AVDoc);
                string szFileName = System.IO.Path.GetFileNameWithoutExtension(szPath);
                // Proposes the source name plus "_T_" and the one-based ID padded to four digits,
                // e.g. "book" with ID 4 gives "book_T_0005.pdf".
                szFileName += String.Format("_T_{0:0000}.pdf", data.ID+1);
                pdfSaveFileDialog.FileName = szFileName;
                if (pdfSaveFileDialog.ShowDialog() != DialogResult.OK){
                    return;
                }

                // Remembered before the export runs, so the next dialog opens in this folder even
                // if the export fails.
                SetLastFileName(pdfSaveFileDialog.FileName);

                // The native result picks the success or failure message; thrown exceptions in
                // this handler are swallowed without a message.
                if (AcroOutTrimArea(AVDoc, nIndex, pdfSaveFileDialog.FileName)){
                    UIUtils.ShowMsg("処理が正常終了しました。", MessageBoxIcon.Asterisk);
                }else{
                    UIUtils.ShowMsg("処理が異常終了しました。", MessageBoxIcon.Asterisk);
                }
            }catch{
            }
        }

        private void bleedOutMenuItem_Click(object sender, EventArgs e)
        {
            try{
                Int32 nIndex = GetInfoSelectIndex();
                if (nIndex < 0){
                    return;
                }

                PartsData data = (PartsData)AreaInfo.PartsDataList[nIndex];

                string szOldPath = GetLastFileName();
                if (!String.IsNullOrEmpty(szOldPath)){
                    pdfSaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(szOldPath);
                }
                string szPath = AcroGetPDFPath(AVDoc);
                string szFileName = System.IO.Path.GetFileNameWithoutExtension(szPath);
                // Same flow as the trim export, with "_B_" in the proposed name, e.g.
                // "book_B_0005.pdf".
                szFileName += String.Format("_B_{0:0000}.pdf", data.ID+1);
                pdfSaveFileDialog.FileName = szFileName;
                if (pdfSaveFileDialog.ShowDialog() != DialogResult.OK){
                    return;
                }

                SetLastFileName(pdfSaveFileDialog.FileName);

                // Exports the bleed region of the part at this list index.
                if (AcroOutBleedArea(AVDoc, nIndex, pdfSaveFileDialog.FileName)){
                    UIUtils.ShowMsg("処理が正常終了しました。", MessageBoxIcon.Asterisk);
                }else{
                    UIUtils.ShowMsg("処理が異常終了しました。", MessageBoxIcon.Asterisk);
                }
            }catch{
            }
        }

        private void preferencesMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesForm form = new PreferencesForm();
            // After new preferences are accepted, every session is refreshed and all views are
            // redrawn; the dialog is disposed whatever the result.
            if (form.ShowDialog() == DialogResult.OK){
                Session.UpdateInfoAll();
                AcroViewRedrawAll();
            }
            form.Dispose();
        }

        private void updateMenuItem_Click(object sender, EventArgs e)
        {
            try{
                // Re-reads the area data, then redraws the view; errors from either step are
                // swallowed.
                UpdateInfo();
                AcroViewRedraw(AVDoc);
            }catch{
            }
        }

        #endregion
    }
}
