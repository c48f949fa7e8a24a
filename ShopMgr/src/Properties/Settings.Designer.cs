namespace ShopMgr.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;Initial Catalog=LifeMgr;Integrated Security=True")]
        public string LifeMgrConnectionString {
            get {
                return ((string)(this["LifeMgrConnectionString"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstTimeAppInit {
            get {
                return ((bool)(this["FirstTimeAppInit"]));
            }
            set {
                this["FirstTimeAppInit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BackupDBAtClose {
            get {
                return ((bool)(this["BackupDBAtClose"]));
            }
            set {
                this["BackupDBAtClose"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Debug_TraceWriteLine {
            get {
                return ((bool)(this["Debug_TraceWriteLine"]));
            }
            set {
                this["Debug_TraceWriteLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Debug_MessageBox {
            get {
                return ((bool)(this["Debug_MessageBox"]));
            }
            set {
                this["Debug_MessageBox"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public string DefaultLookAndFeelSkin {
            get {
                return ((string)(this["DefaultLookAndFeelSkin"]));
            }
            set {
                this["DefaultLookAndFeelSkin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point MainForm_Location {
            get {
                return ((global::System.Drawing.Point)(this["MainForm_Location"]));
            }
            set {
                this["MainForm_Location"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size MainForm_Dimensions {
            get {
                return ((global::System.Drawing.Size)(this["MainForm_Dimensions"]));
            }
            set {
                this["MainForm_Dimensions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainForm_TreeNodeColumn_State {
            get {
                return ((int)(this["MainForm_TreeNodeColumn_State"]));
            }
            set {
                this["MainForm_TreeNodeColumn_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MainForm_TreeList_Highlighting {
            get {
                return ((int)(this["MainForm_TreeList_Highlighting"]));
            }
            set {
                this["MainForm_TreeList_Highlighting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string LastShown_ListIDs {
            get {
                return ((string)(this["LastShown_ListIDs"]));
            }
            set {
                this["LastShown_ListIDs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LastViewed_ListID {
            get {
                return ((int)(this["LastViewed_ListID"]));
            }
            set {
                this["LastViewed_ListID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ListColumns_Shown {
            get {
                return ((string)(this["ListColumns_Shown"]));
            }
            set {
                this["ListColumns_Shown"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Print_ExtraLine_BelowDepartments {
            get {
                return ((bool)(this["Print_ExtraLine_BelowDepartments"]));
            }
            set {
                this["Print_ExtraLine_BelowDepartments"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Print_CheckColumn_LeftOfName {
            get {
                return ((bool)(this["Print_CheckColumn_LeftOfName"]));
            }
            set {
                this["Print_CheckColumn_LeftOfName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveAsPath {
            get {
                return ((string)(this["SaveAsPath"]));
            }
            set {
                this["SaveAsPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Checked")]
        public string SaveAsPdf {
            get {
                return ((string)(this["SaveAsPdf"]));
            }
            set {
                this["SaveAsPdf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsRtf {
            get {
                return ((string)(this["SaveAsRtf"]));
            }
            set {
                this["SaveAsRtf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsHtml {
            get {
                return ((string)(this["SaveAsHtml"]));
            }
            set {
                this["SaveAsHtml"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsMht {
            get {
                return ((string)(this["SaveAsMht"]));
            }
            set {
                this["SaveAsMht"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsJpg {
            get {
                return ((string)(this["SaveAsJpg"]));
            }
            set {
                this["SaveAsJpg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsXls {
            get {
                return ((string)(this["SaveAsXls"]));
            }
            set {
                this["SaveAsXls"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsCsv {
            get {
                return ((string)(this["SaveAsCsv"]));
            }
            set {
                this["SaveAsCsv"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string SaveAsTxt {
            get {
                return ((string)(this["SaveAsTxt"]));
            }
            set {
                this["SaveAsTxt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string OpenAfterSavePdf {
            get {
                return ((string)(this["OpenAfterSavePdf"]));
            }
            set {
                this["OpenAfterSavePdf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string OpenAfterSaveRtf {
            get {
                return ((string)(this["OpenAfterSaveRtf"]));
            }
            set {
                this["OpenAfterSaveRtf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string OpenAfterSaveHtml {
            get {
                return ((string)(this["OpenAfterSaveHtml"]));
            }
            set {
                this["OpenAfterSaveHtml"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string OpenAfterSaveMht {
            get {
                return ((string)(this["OpenAfterSaveMht"]));
            }
            set {
                this["OpenAfterSaveMht"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Unchecked")]
        public string OpenAfterSaveJpg {
            get {
                return ((string)(this["OpenAfterSaveJpg"]));
            }
            set {
                this["OpenAfterSaveJpg"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppUpdateLocation {
            get {
                return ((string)(this["AppUpdateLocation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.0.0")]
        public string AppUpdateVersion {
            get {
                return ((string)(this["AppUpdateVersion"]));
            }
        }
    }
}
