// Settings of the program, as Visual Basic generates them for My.Settings: user scope, saved at
// shutdown by MyApplication. The string collections hold one entry for each of the ten profiles.
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace GALSAREN.My
{
    internal sealed partial class MySettings : ApplicationSettingsBase
    {
        private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }

        // Mono writes a string collection that still holds its default as empty, even when its
        // entries were changed (the profiles are): set again, each is written as it is.
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
                if (value.PropertyValue is StringCollection)
                    value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        private const string H = "<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
        private const string E = "</ArrayOfString>";
        private const string S = "<string />";
        private const string F = "<string>False</string>";
        private const string T = "<string>True</string>";
        private const string Empty10 = H + S + S + S + S + S + S + S + S + S + S + E;
        private const string False10 = H + F + F + F + F + F + F + F + F + F + F + E;
        private const string True10 = H + T + T + T + T + T + T + T + T + T + T + E;

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public int LastProfile { get { return (int)this["LastProfile"]; } set { this["LastProfile"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("4000")]
        public int TracePort { get { return (int)this["TracePort"]; } set { this["TracePort"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public int LastNewcs { get { return (int)this["LastNewcs"]; } set { this["LastNewcs"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("English")]
        public string Langue { get { return (string)this["Langue"]; } set { this["Langue"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tsystem { get { return (bool)this["Tsystem"]; } set { this["Tsystem"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Thello { get { return (bool)this["Thello"]; } set { this["Thello"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tinfo { get { return (bool)this["Tinfo"]; } set { this["Tinfo"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tecm { get { return (bool)this["Tecm"]; } set { this["Tecm"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tcw { get { return (bool)this["Tcw"]; } set { this["Tcw"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tintruder { get { return (bool)this["Tintruder"]; } set { this["Tintruder"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Tnewcamd { get { return (bool)this["Tnewcamd"]; } set { this["Tnewcamd"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("1000, 700")]
        public Size Size { get { return (Size)this["Size"]; } set { this["Size"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0, 0")]
        public Point Location { get { return (Point)this["Location"]; } set { this["Location"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 1")]
        public string Newcs0 { get { return (string)this["Newcs0"]; } set { this["Newcs0"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP0 { get { return (string)this["NewcsIP0"]; } set { this["NewcsIP0"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass0 { get { return (string)this["NewcsPass0"]; } set { this["NewcsPass0"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport0 { get { return (string)this["Newcsport0"]; } set { this["Newcsport0"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 2")]
        public string Newcs1 { get { return (string)this["Newcs1"]; } set { this["Newcs1"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP1 { get { return (string)this["NewcsIP1"]; } set { this["NewcsIP1"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass1 { get { return (string)this["NewcsPass1"]; } set { this["NewcsPass1"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport1 { get { return (string)this["Newcsport1"]; } set { this["Newcsport1"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 3")]
        public string Newcs2 { get { return (string)this["Newcs2"]; } set { this["Newcs2"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP2 { get { return (string)this["NewcsIP2"]; } set { this["NewcsIP2"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass2 { get { return (string)this["NewcsPass2"]; } set { this["NewcsPass2"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport2 { get { return (string)this["Newcsport2"]; } set { this["Newcsport2"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 4")]
        public string Newcs3 { get { return (string)this["Newcs3"]; } set { this["Newcs3"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP3 { get { return (string)this["NewcsIP3"]; } set { this["NewcsIP3"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass3 { get { return (string)this["NewcsPass3"]; } set { this["NewcsPass3"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport3 { get { return (string)this["Newcsport3"]; } set { this["Newcsport3"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 5")]
        public string Newcs4 { get { return (string)this["Newcs4"]; } set { this["Newcs4"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP4 { get { return (string)this["NewcsIP4"]; } set { this["NewcsIP4"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass4 { get { return (string)this["NewcsPass4"]; } set { this["NewcsPass4"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport4 { get { return (string)this["Newcsport4"]; } set { this["Newcsport4"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 6")]
        public string Newcs5 { get { return (string)this["Newcs5"]; } set { this["Newcs5"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP5 { get { return (string)this["NewcsIP5"]; } set { this["NewcsIP5"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass5 { get { return (string)this["NewcsPass5"]; } set { this["NewcsPass5"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport5 { get { return (string)this["Newcsport5"]; } set { this["Newcsport5"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 7")]
        public string Newcs6 { get { return (string)this["Newcs6"]; } set { this["Newcs6"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP6 { get { return (string)this["NewcsIP6"]; } set { this["NewcsIP6"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass6 { get { return (string)this["NewcsPass6"]; } set { this["NewcsPass6"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport6 { get { return (string)this["Newcsport6"]; } set { this["Newcsport6"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 8")]
        public string Newcs7 { get { return (string)this["Newcs7"]; } set { this["Newcs7"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP7 { get { return (string)this["NewcsIP7"]; } set { this["NewcsIP7"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass7 { get { return (string)this["NewcsPass7"]; } set { this["NewcsPass7"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport7 { get { return (string)this["Newcsport7"]; } set { this["Newcsport7"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 9")]
        public string Newcs8 { get { return (string)this["Newcs8"]; } set { this["Newcs8"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP8 { get { return (string)this["NewcsIP8"]; } set { this["NewcsIP8"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass8 { get { return (string)this["NewcsPass8"]; } set { this["NewcsPass8"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport8 { get { return (string)this["Newcsport8"]; } set { this["Newcsport8"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("NewCS 10")]
        public string Newcs9 { get { return (string)this["Newcs9"]; } set { this["Newcs9"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("127.0.0.1")]
        public string NewcsIP9 { get { return (string)this["NewcsIP9"]; } set { this["NewcsIP9"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string NewcsPass9 { get { return (string)this["NewcsPass9"]; } set { this["NewcsPass9"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("10000")]
        public string Newcsport9 { get { return (string)this["Newcsport9"]; } set { this["Newcsport9"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>Profile 1</string>" + "<string>Profile 2</string>" + "<string>Profile 3</string>" + "<string>Profile 4</string>" + "<string>Profile 5</string>" + "<string>Profile 6</string>" + "<string>Profile 7</string>" + "<string>Profile 8</string>" + "<string>Profile 9</string>" + "<string>Profile 10</string>" + E)]
        public StringCollection Pname { get { return (StringCollection)this["Pname"]; } set { this["Pname"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + "<string>127.0.0.1</string>" + E)]
        public StringCollection PathIP { get { return (StringCollection)this["PathIP"]; } set { this["PathIP"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + "<string>/var/mbox</string>" + E)]
        public StringCollection PathMbox { get { return (StringCollection)this["PathMbox"]; } set { this["PathMbox"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + "<string>/var/keys</string>" + E)]
        public StringCollection PathKeys { get { return (StringCollection)this["PathKeys"]; } set { this["PathKeys"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + "<string>/tmp</string>" + E)]
        public StringCollection PathTmp { get { return (StringCollection)this["PathTmp"]; } set { this["PathTmp"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + "<string>root</string>" + E)]
        public StringCollection Username { get { return (StringCollection)this["Username"]; } set { this["Username"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(Empty10)]
        public StringCollection Password { get { return (StringCollection)this["Password"]; } set { this["Password"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + "<string>21</string>" + E)]
        public StringCollection Port { get { return (StringCollection)this["Port"]; } set { this["Port"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + "<string>/var/mbox/mbox.cfg</string>" + E)]
        public StringCollection MboxConfig { get { return (StringCollection)this["MboxConfig"]; } set { this["MboxConfig"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(Empty10)]
        public StringCollection lastMessage { get { return (StringCollection)this["lastMessage"]; } set { this["lastMessage"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public new StringCollection Reload { get { return (StringCollection)this["Reload"]; } set { this["Reload"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection EcmPid { get { return (StringCollection)this["EcmPid"]; } set { this["EcmPid"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(Empty10)]
        public StringCollection UsernameT { get { return (StringCollection)this["UsernameT"]; } set { this["UsernameT"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(Empty10)]
        public StringCollection PasswordT { get { return (StringCollection)this["PasswordT"]; } set { this["PasswordT"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + "<string>mbox</string>" + E)]
        public StringCollection MboxFilename { get { return (StringCollection)this["MboxFilename"]; } set { this["MboxFilename"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(H + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + "<string>23</string>" + E)]
        public StringCollection TelnetPort { get { return (StringCollection)this["TelnetPort"]; } set { this["TelnetPort"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection Sftp { get { return (StringCollection)this["Sftp"]; } set { this["Sftp"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection Scp { get { return (StringCollection)this["Scp"]; } set { this["Scp"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection Local { get { return (StringCollection)this["Local"]; } set { this["Local"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(True10)]
        public StringCollection Passive { get { return (StringCollection)this["Passive"]; } set { this["Passive"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection Hide_Double { get { return (StringCollection)this["Hide_Double"]; } set { this["Hide_Double"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection Tray { get { return (StringCollection)this["Tray"]; } set { this["Tray"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(True10)]
        public StringCollection Rtelnet { get { return (StringCollection)this["Rtelnet"]; } set { this["Rtelnet"] = value; } }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(False10)]
        public StringCollection oldNewcs { get { return (StringCollection)this["oldNewcs"]; } set { this["oldNewcs"] = value; } }

    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}
