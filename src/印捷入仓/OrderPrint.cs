/*
 * Prints the box labels for one order. The typed number is looked up through the order layer with
 * this machine's platform and role, and exactly one match is required. That order's Id goes to the
 * print layer, and the form shows how many labels were printed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using LogisticsSystemBll;
using LogisticsSystemBll.Model;
using TALTANO.YJ.LogisticsSystem.ComClass;

namespace TALTANO.YJ.LogisticsSystem.印捷入仓
{
    /// <summary>
    /// 按单号打印箱标签
    /// </summary>
    public class OrderPrint : CCSkinMain
    {
        LogisticsOrderBll orderBll = new LogisticsOrderBll();
        /// <summary>
        /// A missing setting gives an empty platform id; a missing RoleId gives 0, but a
        /// non-numeric one throws when the form is created.
        /// </summary>
        public readonly String ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"] == null ? "" : ConfigurationManager.AppSettings["ThirdPlatformId"].ToString();
        public readonly Int32 RoleId = string.IsNullOrEmpty(ConfigurationManager.AppSettings["RoleId"]) ? 0 : Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);

        public OrderPrint()
        {
            InitializeComponent();
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            try
            {
                List<LogisticsOrder> list = orderBll.GetOrderInfo(txt_No.Text.Trim(), ThirdPlatformId, RoleId, "", "");
                // Both no match and several matches are refused, so an ambiguous number prints
                // nothing.
                if (list == null || list.Count != 1)
                {
                    lab_msg.Text = "请输入正确的单号";
                    return;
                }
                // The order's Id, not the typed text, is what gets printed.
                new PrintOrderBll().Print(list[0].Id.ToString(), ThirdPlatformId, RoleId);
                // The count is the looked-up Goods_Qty, e.g. Id 120 with Goods_Qty 3 shows
                // 订单120已打印3张箱标签.
                lab_msg.Text = "订单" + list[0].Id + "已打印" + list[0].Goods_Qty + "张箱标签";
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
            this.btn_print = new SkinButton();
            this.lab_msg = new SkinLabel();
            this.SuspendLayout();
            // 
            // lab_No
            // 
            this.lab_No.AutoSize = true;
            this.lab_No.BackColor = System.Drawing.Color.Transparent;
            this.lab_No.Location = new System.Drawing.Point(20, 45);
            this.lab_No.Name = "lab_No";
            this.lab_No.Text = "单号：";
            // 
            // txt_No
            // 
            this.txt_No.Location = new System.Drawing.Point(80, 42);
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(180, 21);
            this.txt_No.TabIndex = 0;
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(270, 40);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 25);
            this.btn_print.TabIndex = 1;
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // lab_msg
            // 
            this.lab_msg.BackColor = System.Drawing.Color.Transparent;
            this.lab_msg.Location = new System.Drawing.Point(20, 80);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(330, 40);
            // 
            // OrderPrint
            // 
            this.AcceptButton = this.btn_print;
            this.ClientSize = new System.Drawing.Size(370, 140);
            this.Controls.Add(this.lab_No);
            this.Controls.Add(this.txt_No);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.lab_msg);
            this.Name = "OrderPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SkinLabel lab_No;
        private TextBox txt_No;
        private SkinButton btn_print;
        private SkinLabel lab_msg;
    }
}
