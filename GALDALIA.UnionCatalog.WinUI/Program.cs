/*
 * Starts the program. It points MarcMapping at the executable's folder, loads the DB settings into
 * the application configuration, reads the mappings, then runs MARD_Mapping as the main window.
 * CurrPath must be set before Init reads the files.
 */
using System;
using System.Windows.Forms;
using GALDALIA.UnionCatalog.Config;
using GALDALIA.UnionCatalog.WinUI.Module.Setting;

namespace GALDALIA.UnionCatalog.WinUI
{
    static class Program
    {
        /// <summary>
        /// 程序入口：读取配置，打开Marc字段配置窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            MarcMapping.CurrPath = AppDomain.CurrentDomain.BaseDirectory;
            DBConfig.DBConfigToAppConfig();
            MarcMapping.Init();
            Application.Run(new MARD_Mapping());
        }
    }
}
