using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using PartsTrimOutCS;

namespace PartsTrimOutHost
{
    /// <summary>
    /// Does the host's part: opens each document given on the command line in the stand-in, sets
    /// up the session, shows the panels through API and ends when the user has closed them all.
    /// </summary>
    public class Host
    {
        [DllImport("PartsTrimOut.api", EntryPoint = "StubOpenDoc", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr StubOpenDoc(String szPath);

        [STAThread]
        public static void Main(string[] args)
        {
            List<IntPtr> docList = new List<IntPtr>();
            foreach (string szPath in args){
                docList.Add(StubOpenDoc(System.IO.Path.GetFullPath(szPath)));
            }

            Session.gSession = new Session();
            try{
                Session.gPreferences = Preferences.Read();
            }catch{
                Session.gPreferences = new Preferences();
            }
            foreach (IntPtr avDoc in docList){
                API.ShowMainForm(avDoc, IntPtr.Zero);
            }

            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate {
                if (!docList.Exists(API.IsShowMainForm)){
                    timer.Stop();
                    docList.ForEach(API.DestoryMainForm);
                    Application.ExitThread();
                }
            };
            timer.Start();
            Application.Run();
        }
    }
}
