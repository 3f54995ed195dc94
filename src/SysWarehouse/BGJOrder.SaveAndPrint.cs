using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class BGJOrder : CCWin.CCSkinMain
    {
        private void btn_sove_Click(object sender, EventArgs e)
        {
            SaveOrderAndPrint(1);
        }

        #region 保存订单信息和记录并打开(登记地址)界面

        /// <summary>
        /// 保存订单信息并保存入仓信息
        /// </summary>
        private void SaveOrderAndPrint(int isshowhjg)
        {
            // The button stays disabled for the whole save, so a second click cannot start a
            // duplicate entry. It is re-enabled only after the catch.
            btn_sove.Enabled = false;
            bool saved = false;

            try
            {
                // Each new entry goes in front of the existing text, so the log reads newest
                // first.
                msgtxtb.Text = DateTime.Now + "开始入仓!\r\n" + msgtxtb.Text;
                // Only exceptions from SaveRecord are caught here. The completion entry and button
                // re-enable below run whether the save succeeded or failed.
                this.SaveRecord(isshowhjg);
                saved = true;
            }
            catch (Exception exp)
            {
                msgtxtb.Text = System.DateTime.Now + "开始保存入仓失败，错误信息：" + exp + "\r\n" + msgtxtb.Text;
                MessageBox.Show(exp.ToString());
            }
            msgtxtb.Text = DateTime.Now + "执行完成！" + "\r\n" + msgtxtb.Text;
            btn_sove.Enabled = true;

            // After a failed save the order number stays in the box, selected, so 入仓 can retry
            // it and the next scan replaces it.
            if (saved) this.InitCtrl(); else txt_selectValue.SelectAll();
        }
        #endregion
    }
}
