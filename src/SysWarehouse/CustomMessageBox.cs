/*
 * Builds a yes/no dialog in code with the given caption, text and text font size, and shows it
 * modally. It returns OK when 是 is clicked and No when 否 is clicked, and releases the form and
 * fonts before returning.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public class CustomMessageBox
    {
        public static DialogResult Show(string text, string caption, int fontSize)
        {
            var form = new Form() { Text = caption, Width = 600, Height = 400, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen };
            var label = new Label() { Text = text, AutoSize = false, ForeColor = Color.DarkRed, Size = new Size(500, 200), Font = new Font("Arial", fontSize), Location = new Point(50, 50) };
            var buttonYes = new Button() { Text = "是", Location = new Point(150, 290), Font = new Font("Arial", 20), Size = new Size(100, 50), DialogResult = DialogResult.OK };
            var buttonNo = new Button() { Text = "否", Location = new Point(400, 290), Size = new Size(100, 50), Font = new Font("Arial", 20), DialogResult = DialogResult.No };
            form.Controls.Add(label);
            form.Controls.Add(buttonYes);
            form.Controls.Add(buttonNo);
            // Enter and the initial focus both go to 否, so pressing Enter straight away answers
            // No.
            form.AcceptButton = buttonNo;
            //设置焦点按钮
            form.ActiveControl = buttonNo;

            //设置边框样式
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            DialogResult result = form.ShowDialog();
            form.Dispose();
            // The three fonts created above are released explicitly once the dialog has closed.
            label.Font.Dispose();
            buttonYes.Font.Dispose();
            buttonNo.Font.Dispose();
            return result;
        }
    }
}
