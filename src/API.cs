/*
 * Exposes static entry points that forward form requests for a document handle to the current
 * Session.gSession, and read the preferences held in Session.gPreferences. Each form method reads
 * gSession once into a local and skips the call when it is null. Queries then fall back to a
 * default result. The colour getters return red, green and blue parts as separate ints.
 */
using System;
using System.Windows.Forms;

namespace PartsTrimOutCS
{
    /// <summary>
    /// Holds no state of its own; every call reaches the shared statics on Session.
    /// </summary>
    public class API
    {
        public static void ShowMainForm(IntPtr avDoc, IntPtr hOwner)
        {
            Session active = Session.gSession;
            if (active != null) {
                active.ShowMainForm(avDoc, hOwner);
            }
        }

        public static void HideMainForm(IntPtr avDoc)
        {
            Session active = Session.gSession;
            if (active != null) {
                active.HideMainForm(avDoc);
            }
        }

        /// <summary>
        /// The name is spelled as the Session method it forwards to.
        /// </summary>
        public static void DestoryMainForm(IntPtr avDoc)
        {
            Session active = Session.gSession;
            if (active != null) {
                active.DestoryMainForm(avDoc);
            }
        }

        public static bool IsShowMainForm(IntPtr avDoc)
        {
            // Stays false when no session exists, so callers see the form as not shown.
            bool isShowMainForm = false;
            Session session = Session.gSession;
            if (session != null) {
                isShowMainForm = session.IsShowMainForm(avDoc);
            }
            return isShowMainForm;
        }

        public static void UpdateMainForm(IntPtr avDoc)
        {
            Session active = Session.gSession;
            if (active != null) {
                active.UpdateMainForm(avDoc);
            }
        }

        public static int GetMainFormSelectIndex(IntPtr avDoc)
        {
            // Returns -1 when there is no session.
            int selIndex = -1;
            Session active = Session.gSession;
            if (active != null) {
                selIndex = active.GetMainFormSelectIndex(avDoc);
            }
            return selIndex;
        }

        /// <summary>
        /// Unlike the form methods, these read Session.gPreferences with no prior null check.
        /// </summary>
        public static double GetTomboLineWidth() { return Session.gPreferences.TomboLineWidth; }
        public static bool GetTomboColorCheck() { return Session.gPreferences.TomboColorCheck; }
        public static int GetTrimColorR() { return Session.gPreferences.TrimColorR; }
        public static int GetTrimColorG() { return Session.gPreferences.TrimColorG; }
        public static int GetTrimColorB() { return Session.gPreferences.TrimColorB; }
        public static int GetBleedColorR() { return Session.gPreferences.BleedColorR; }
        public static int GetBleedColorG() { return Session.gPreferences.BleedColorG; }
        public static int GetBleedColorB() { return Session.gPreferences.BleedColorB; }
    }
}
