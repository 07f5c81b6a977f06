/*
 * Keeps one MainForm per document handle and answers API's calls by looking the handle up. An
 * unknown handle makes each call do nothing, return false or return -1. Hiding only clears
 * Visible, so a panel keeps its state until DestoryMainForm removes and disposes it; the next show
 * then builds a new one. The static gSession and gPreferences are shared by every panel and by the
 * preferences dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PartsTrimOutCS
{
    /// <summary>
    /// The panels behind API, one MainForm for each document handle. The host sets gSession and
    /// gPreferences before its first call.
    /// </summary>
    public class Session
    {
        public static Session gSession = null;
        public static Preferences gPreferences = null;

        /// <summary>
        /// Each form stays in the dictionary, and is owned by it, from its first show until
        /// DestoryMainForm.
        /// </summary>
        private Dictionary<IntPtr, MainForm> mainFormList = new Dictionary<IntPtr, MainForm>();

        #region Public methods

        public void ShowMainForm(IntPtr avDoc, IntPtr hOwner)
        {
            MainForm form;
            if (!mainFormList.TryGetValue(avDoc, out form)){
                form = new MainForm();
                form.AVDoc = avDoc;
                mainFormList.Add(avDoc, form);
            }
            // An already visible panel is left alone, so a later owner handle is ignored.
            if (form.Visible){
                return;
            }
            if (hOwner == IntPtr.Zero){
                form.Show();
            }else{
                // NativeWindow wraps the raw owner handle so Show can take it as an IWin32Window;
                // ReleaseHandle then detaches the wrapper from that window.
                NativeWindow owner = new NativeWindow();
                owner.AssignHandle(hOwner);
                form.Show(owner);
                owner.ReleaseHandle();
            }
        }

        public void HideMainForm(IntPtr avDoc)
        {
            MainForm form;
            if (mainFormList.TryGetValue(avDoc, out form)){
                form.Visible = false;
            }
        }

        public void DestoryMainForm(IntPtr avDoc)
        {
            MainForm form;
            if (mainFormList.TryGetValue(avDoc, out form)){
                // Removing the entry before Dispose makes the next ShowMainForm create a fresh
                // form.
                mainFormList.Remove(avDoc);
                form.Dispose();
            }
        }

        public bool IsShowMainForm(IntPtr avDoc)
        {
            MainForm form;
            return mainFormList.TryGetValue(avDoc, out form) && form.Visible;
        }

        public void UpdateMainForm(IntPtr avDoc)
        {
            MainForm form;
            if (mainFormList.TryGetValue(avDoc, out form)){
                // An exception from UpdateInfo is swallowed, so UpdateInfoAll still reaches the
                // remaining panels.
                try{
                    form.UpdateInfo();
                }catch{
                }
            }
        }

        public int GetMainFormSelectIndex(IntPtr avDoc)
        {
            MainForm form;
            if (mainFormList.TryGetValue(avDoc, out form)){
                return form.GetInfoSelectIndex();
            }
            return -1;
        }

        /// <summary>
        /// Refreshes every panel of gSession, as after a change of preferences.
        /// </summary>
        public static void UpdateInfoAll()
        {
            if (gSession == null){
                return;
            }
            foreach (IntPtr avDoc in gSession.mainFormList.Keys){
                gSession.UpdateMainForm(avDoc);
            }
        }

        #endregion
    }
}
