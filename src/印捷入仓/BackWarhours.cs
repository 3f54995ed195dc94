/*
 * Takes one scanned box label and asks the order layer to put that order into the warehouse. The
 * label shows the message the call returns, or the exception text if it fails. RetentionWarhours
 * reuses the form with another title.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using LogisticsSystemBll;

namespace TALTANO.YJ.LogisticsSystem.印捷入仓
{
    /// <summary>
    /// 验收退货订单入仓
    /// </summary>
    public class BackWarhours : CCSkinMain
    {
        LogisticsOrderBll orderBll = new LogisticsOrderBll();
        /// <summary>
        /// A missing UserId becomes an empty string, so Convert.ToInt32 in the click throws and the
        /// error text appears in lab_msg.
        /// </summary>
        public readonly String UserId = ConfigurationManager.AppSettings["UserId"] == null ? "" : ConfigurationManager.AppSettings["UserId"].ToString();

        public BackWarhours()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                string errMsg = "", orderId = txt_No.Text.Trim();
                // The box is cleared before the call, so it is empty for the next scan even when
                // the call fails.
                txt_No.Text = "";
                // errMsg comes back through ref and is shown as it is; an empty string clears the
                // label.
                orderBll.WarhoursOrder(orderId, Convert.ToInt32(UserId), ref errMsg);
                lab_msg.Text = errMsg;
            }
            catch (Exception ex)
            {
                lab_msg.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.lab_No = new SkinLabel();
            this.txt_No = new TextBox();
            this.btn_ok = new SkinButton();
            this.lab_msg = new SkinLabel();
            this.SuspendLayout();
            // 
            // lab_No
            // 
            this.lab_No.AutoSize = true;
            this.lab_No.BackColor = System.Drawing.Color.Transparent;
            this.lab_No.Location = new System.Drawing.Point(20, 45);
            this.lab_No.Name = "lab_No";
            this.lab_No.Text = "箱标签：";
            // 
            // txt_No
            // 
            this.txt_No.Location = new System.Drawing.Point(80, 42);
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(180, 21);
            this.txt_No.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(270, 40);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "入仓";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lab_msg
            // 
            this.lab_msg.BackColor = System.Drawing.Color.Transparent;
            this.lab_msg.Location = new System.Drawing.Point(20, 80);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(330, 40);
            // 
            // BackWarhours
            // 
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new System.Drawing.Size(370, 140);
            this.Controls.Add(this.lab_No);
            this.Controls.Add(this.txt_No);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_msg);
            this.Name = "BackWarhours";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "验收退货订单入仓";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SkinLabel lab_No;
        private TextBox txt_No;
        private SkinButton btn_ok;
        private SkinLabel lab_msg;
    }
}
