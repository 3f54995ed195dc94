/*
 * Shows a card-login form that reads an employee number typed or scanned into tbno. On Enter it
 * looks up an enabled row in the Management table and copies its id, name and number into the
 * static ShuakaUser properties, then closes. Focus is pushed back to the text box whenever it
 * leaves, so keystrokes keep landing there.
 */
using LogisticsSystemBll.Helper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class Clock : Form
    {
        public Clock()
        {
            InitializeComponent();
        }

        private void Clock_Load(object sender, EventArgs e)
        {
            tbno.Focus();
            // The handler is attached in Load, after the first Focus call, so the initial focus is
            // not affected by it.
            tbno.LostFocus += new EventHandler(txt_LostFocus);
        }

        private void txt_LostFocus(object sender, EventArgs e)  // 设置文本框失去焦点后又重新获得焦点
        {
            tbno.Focus();
        }


        private void tbno_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var code = e.KeyValue;  // 将按下键的ASCII值赋给code变量
            if (code == (int)Keys.Enter)          // 如果是回车键
            {
                // This is set before any checks, so it stays true even after empty input or a
                // failed lookup.
                ShuakaUser.isuser = true;
                string idno = tbno.Text;
                if (string.IsNullOrEmpty(idno))
                {
                    MessageBox.Show("请先打卡登录");
                    return;
                }
                else if (idno.StartsWith("0"))
                {
                    // For example "000123" becomes "123", while "000" becomes an empty string and
                    // is then looked up as such.
                    idno = idno.TrimStart('0');
                }
                try
                {
                    string sql = " select IDIMEI,myname,idno,id    from [Lanrarel_System].[dbo].[Management]  where  Enabled=1 and  idno=@idno ";
                    DataTable dt = DBHelper.GetDataTable(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@idno", idno) });
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Each matching row overwrites the ShuakaUser values, so if several rows
                        // match, the last row's values remain.
                        foreach (DataRow dr in dt.Rows)
                        {
                            ShuakaUser.Id = Convert.ToInt64(dr["id"].ToString());
                            ShuakaUser.MyName = dr["myname"].ToString();
                            ShuakaUser.IDNo = dr["idno"].ToString();
                            tbno.Text = "";
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("员工打卡不存在");
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the query or from Convert.ToInt64 are shown in full, and the
                    // form stays open for another try.
                    MessageBox.Show(ex.ToString());
                }
            }
        }
    }
}
