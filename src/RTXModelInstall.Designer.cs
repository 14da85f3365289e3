using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace ValbeTix
{
    [RunInstaller(true)]
    public class RTXModelInstall : Installer
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RTXModelInstall()
        {
            InitializeComponent();
        }
        //在安装以前配置IP和端口
        protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
            string config_path = System.IO.Path.Combine(Context.Parameters["installdir"].ToString(), @"TencentRTX.exe.config");
            string fileContent = System.IO.File.ReadAllText(config_path).Replace("#IP#", Context.Parameters["ip"].ToString());
            fileContent = fileContent.Replace("#PORT#", Context.Parameters["port"].ToString());
            System.IO.File.WriteAllText(config_path, fileContent);
        }
        //安装完成后启动程序
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);
            try
            {
                //获取安装文件路径
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                string sourcePath = asm.Location.Replace("ValbeTix.dll", "TencentRTX.exe");
                //启动
                if (System.IO.File.Exists(sourcePath))
                {
                    System.Diagnostics.Process.Start(sourcePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Rollback(stateSaver);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
