// The My namespace as Visual Basic generates it: the application object that starts FrmMain and
// saves the settings at shutdown, and the default form instances, one set per thread.
using System;
using System.Drawing;
using Microsoft.VisualBasic.ApplicationServices;

namespace GALSAREN.My
{
    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            Shutdown += (sender, e) => MySettingsProperty.Settings.Save();
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.FrmMain;
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }
    }

    internal static class MyProject
    {
        private static MyApplication _application;

        internal static MyApplication Application
        {
            get { return _application ?? (_application = new MyApplication()); }
        }

        internal static readonly MyForms Forms = new MyForms();

        internal sealed class MyForms
        {
            [ThreadStatic] private static FrmMain _FrmMain;
            [ThreadStatic] private static Message _Message;
            [ThreadStatic] private static Multitrace _Multitrace;
            [ThreadStatic] private static LocalCards _LocalCards;

            private static T Create<T>(ref T instance) where T : System.Windows.Forms.Form, new()
            {
                if (instance == null || instance.IsDisposed)
                    instance = new T();
                return instance;
            }

            public FrmMain FrmMain { get { return Create(ref _FrmMain); } set { _FrmMain = value; } }
            public Message Message { get { return Create(ref _Message); } set { _Message = value; } }
            public Multitrace Multitrace { get { return Create(ref _Multitrace); } set { _Multitrace = value; } }
            public LocalCards LocalCards { get { return Create(ref _LocalCards); } set { _LocalCards = value; } }
        }
    }
}

namespace GALSAREN.My.Resources
{
    /// <summary>The program's images; each is a blank placeholder.</summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap StopHS { get { return Blank(16, 16); } }
        internal static Bitmap FormRunHS { get { return Blank(16, 16); } }
        internal static Bitmap PauseHS { get { return Blank(16, 16); } }
        internal static Bitmap RepeatHS { get { return Blank(16, 16); } }
        internal static Bitmap Copy { get { return Blank(16, 16); } }
        internal static Bitmap mbox_test { get { return Blank(600, 40); } }
        internal static Bitmap wait30trans { get { return Blank(30, 30); } }
    }
}
