/*
 * Records an exception remark against one production order. Saving requires non-blank text, then
 * writes the status, the current user's name and the trimmed remark to the yinorder row whose id
 * equals the order number.
 */
using LogisticsSystemBll.Helper;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 大版订单添加备注（异常备注）
    /// </summary>
    public partial class sAddOrderMemo : Form
    {
        string OrderNo = "";

        public sAddOrderMemo(string orderNo)
        {
            InitializeComponent();
            OrderNo = orderNo;
            lab_orderNo.Text = "生产单号：" + orderNo;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected before any database write, and the form stays
            // open.
            if (string.IsNullOrWhiteSpace(txt_memo.Text))
            {
                MessageBox.Show("请输入备注！");
                return;
            }
            string sql = @"update yinorder set UnusualStatus='异常备注',UnusualUser=@user,UnusualRemark=@remark where id=@id";
            // A null MyName is stored as an empty string.
            DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@user", ShuakaUser.MyName ?? ""), new SqlParameter("@remark", txt_memo.Text.Trim()), new SqlParameter("@id", OrderNo) });
            this.Close();
        }
    }
}
