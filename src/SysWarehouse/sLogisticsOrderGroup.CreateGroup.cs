/*
 * Builds shipping order packages from a comma-separated list of logistics numbers for one member.
 * A list with more than seven orders is cut into batches of at most seven, and each batch is
 * handled by a recursive call. For each batch, the code loads the member and takes the receiver
 * details from the batch's first order. It matches that receiving address to an area's staff and
 * fills a map of sender and receiver fields. It then creates the package and prints it if the
 * form's checkbox asks for that.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CCWin;
using System.Linq;
using SuperSocket.ClientEngine;
using WebSocket4Net;
using System.Speech.Synthesis;


namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 分组订单
    /// </summary>
    public partial class sLogisticsOrderGroup : CCWin.CCSkinMain
    {
        #region 生成订单包
        /// <summary>
        /// 生成订单包
        /// </summary>
        private void CreateOrderGroup(int userId, string logis, string GradeName)
        {
            // The recursive batch calls run on the same thread, so they can enter this lock again
            // without blocking.
            lock (this)
            {
                if (string.IsNullOrEmpty(logis))
                    throw new Exception("找不到订单");

                #region 信息
                pub.Map um = global::SysWarehouse.Socket.Common.Util.User.GetUserInfo(userId);

                if (um == null)
                    throw new Exception("会员号：" + userId + " 无对应会员资料");

                string[] Orders = logis.Split(',');
                List<string> orderList = Orders.ToList();
                // Example: 16 orders give Math.Ceiling(16 / 7.0) = 3 batches. Each batch takes
                // items from the front of orderList, so the batches hold 7, 7 and 2 orders. After
                // the batches, the method returns and makes no package for the full list.
                if (orderList.Count() > 7)
                {
                    int batchCount = (int)Math.Ceiling(orderList.Count() / 7d);
                    for (int i = 0; i < batchCount; i++)
                    {
                        StringBuilder str = new StringBuilder();
                        int batchSize = orderList.Count > 7 ? 7 : orderList.Count;
                        for (int k = 0; k < batchSize; k++)
                        {
                            str.Append(orderList[0] + ",");
                            orderList.Remove(orderList[0]);
                        }
                        CreateOrderGroup(userId, str.ToString().Trim(','), GradeName);
                    }
                    return;
                }



                string info = "印捷发货单 日期：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                string fahuoerAddress = um.get("Address");
                string[] DisplayText = fahuoerAddress.Split(' ');              

                pub.Map pmData = new pub.Map();
                pmData.put("uid", userId);
                pmData.put("GradeName", GradeName);
                pub.Map pmWhere = new pub.Map();
                // Only the first order of the batch is looked up, and its receiver name, phone and
                // address stand for the whole package.
                pmWhere.put("LogisticsNo_PKey", Orders[0]);
                IList<global::SysWarehouse.Model.sLogisticsOrder> logisList = global::SysWarehouse.Socket.Common.Util.Order.GetOrderInfoBySql(pmWhere);
                if (logisList.Count <= 0)
                    throw new Exception("该公司地址无法匹配到业务员,请完善地址信息");

                string receiveAddress = logisList[0].ReceiveAddress;
                global::SysWarehouse.Model.sArea admin = global::SysWarehouse.Socket.Common.Util.Area.AddressMatchWarehouse(receiveAddress, userId);
                if (admin != null)
                {
                    // A field counts as set only when it is neither null nor a DBNull value. The
                    // check compares the runtime type name.
                    if (admin.AdminID != null && admin.AdminID.GetType().Name != "DBNull")
                        pmData.put("adminId", admin.AdminID);
                    if (admin.RealName != null && admin.RealName.GetType().Name != "DBNull")                   
                        pmData.put("adminName", admin.RealName);                    
                    if (admin.strMobile != null && admin.strMobile.GetType().Name != "DBNull")                      
                        pmData.put("fahuoerTel", admin.strMobile);                 
                }

                pmData.put("fahuoCompany", "示例发货公司");
                pmData.put("fahuoCompanyAddress", "示例省示例市示例区示例路1号");


                // The sender is bound from the form's adminName and adminId when a name is set,
                // then from the logged-in admin, and finally from the fixed id 419.
                if (!string.IsNullOrEmpty(adminName))
                    this.bindFahuoer(pmData, adminId);//寄件人
                else if (!string.IsNullOrEmpty(loginAdminName))
                    this.bindFahuoer(pmData, loginAdminId);
                else
                    this.bindFahuoer(pmData, 419);//寄件人

                pmData.put("Orders", logis);
                pmData.put("info", info);
                pmData.put("Company", um.get("companyName"));//收货公司
                // A receiving address stored as the literal text "NULL" is written as an empty
                // string.
                pmData.put("Address", receiveAddress == "NULL" ? "" : receiveAddress);//收件地址
                pmData.put("Attn", logisList[0].ReceiveName);//收件人
                pmData.put("Tel", logisList[0].ReceiveTelePhone);//收货人电话
                pmData.put("intGroupStatus", 5);//分组状态 确认分配
                // The member's address is split on spaces, and this picks the words used for the
                // sender area. Example: "A B C D" gives "C D" and "A B C" gives "B C", while one
                // or two words are kept as they are.
                if (DisplayText.Length == 1)
                    pmData.put("fahuoArea", DisplayText[0]);
                else if (DisplayText.Length == 2)
                    pmData.put("fahuoArea", DisplayText[0] + " " + DisplayText[1]);
                else if (DisplayText.Length == 3)
                    pmData.put("fahuoArea", DisplayText[1] + " " + DisplayText[2]);
                else if (DisplayText.Length > 3)
                    pmData.put("fahuoArea", DisplayText[2] + " " + DisplayText[3]);
                pmData.put("isPrint", 0);
                int GroupId = global::SysWarehouse.Socket.Common.Util.Order.CreateOrderGroup(pmData);//创建订单包
                // The package is printed only when the returned id is positive and the print-now
                // checkbox is ticked.
                if (GroupId > 0)
                {
                    if (ckb_dayin_Now.Checked)
                        Print_OrderGroup(GroupId);
                }
                #endregion
            }
        }
        #endregion
    }
}
