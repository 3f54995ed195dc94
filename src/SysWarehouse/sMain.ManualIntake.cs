/*
 * Manually moves pending orders into the warehouse once the operator confirms a prompt. The
 * pending list comes from the socket singleton. For each entry, the handler asks the shop's HTTP
 * endpoint to build a logistics order and matches the receive address to a distributor over the
 * socket. It then assembles an intake map and sends it to "tbEnterWhareHourse". Each order runs in
 * its own try block, so a failed or rejected order is logged or skipped and the loop moves on.
 */
using pub;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using System.Security.Cryptography;
using pub.DranelorSocket.SingletonSocket;
using System.Speech.Synthesis;
using SysWarehouse.Model;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class sMain :CCWin.CCSkinMain
    {

        #region 手动入库

        /// <summary>
        /// 手动入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton3_Click(object sender, EventArgs e)
        {
            // Manual intake refuses to start while btn_scannStop is enabled; it only logs the
            // refusal and returns.
            if (this.btn_scannStop.Enabled) {
                setLog.Info("未停止进入自动入仓", "未停止进入自动入仓");
                return;
            }

            DialogResult result = MessageBox.Show("手动入仓提醒", "继续入仓", MessageBoxButtons.OKCancel);

            if (result == DialogResult.Cancel) return;
            // Declared outside the loop but reassigned with the same fixed sender values for every
            // order that reaches the build step.
            string cName = "";
            string cphone = "";
            string csendaddr = "";
            try
            {
                // A null reply would throw on Count and be caught by the outer handler; an empty
                // list ends the method without any log entry.
                List<Map> dt= pub.DranelorSocket.SingletonSocket.Singleton.Instance.SendMessage<List<Map>>("GetAutoInHourse");
                if (dt.Count==0) {
                    return;
                }
                IEnumerator<Map> ss= dt.GetEnumerator();
                while (ss.MoveNext())
                {
                    // The per-order try keeps one bad order (parse failure, bad conversion,
                    // network error) from stopping the orders after it.
                    try
                    {
                        Map map = ss.Current;
                        var id = map.get("id");
                        var LanrarelMallId = map.get("LanrarelMallId");
                        Map getMap = new Map();
                        getMap.put("OrderId", LanrarelMallId);
                        // The "newShop" app setting is a format string whose {0} placeholder
                        // receives "BuildLogisOrder", and the result is the POST target.
                        string url1 = string.Format(ConfigurationManager.AppSettings["newShop"], "BuildLogisOrder");
                        string newResult = HttpRequestHelp.Request(url1, valueControler.GetJsonString(getMap), false, "POST");
                        Map nMap = valueControler.ObjectToMap(newResult);
                        // On a reply whose Success is false, the mall order id and raw reply are
                        // logged and nothing is sent to the warehouse.
                        if (!Convert.ToBoolean(nMap.get("Success")))
                        {
                            setLog.Info("Exception", "Id=" + LanrarelMallId + newResult);
                        }
                        else
                        {
                            Map newMap = valueControler.ObjectToMap(nMap.get("Data"));
                            string QitemTitle = newMap.get("QitemTitle");
                            string Address = newMap.get("Address");
                            string CompanyName = map.get("ExpressCompanyName");
                            var uid = newMap.get("UserId");
                            Map enterMap = new Map();
                            Map wareMap = new Map();

                            cName = "示例物流公司";
                            cphone = "400-000-0000";
                            csendaddr = "示例省示例市示例区示例路1号";

                            // wid is 0 unless a distributor branch sets it; lid is never
                            // reassigned, so LinCode is always sent as 0.
                            Int32 wid = 0;
                            Int32 lid = 0;

                            wareMap.put("uid", uid);
                            wareMap.put("ReceiveAddress", Address);
                            // The uid and address go to "tbAddressMatchDis"; any reply containing
                            // "errMsg" skips this order without writing a log.
                            string returnAdmin = pub.DranelorSocket.SingletonSocket.Singleton.Instance.SendMessage<string>("YJ", "tbAddressMatchDis", wareMap);

                            if (returnAdmin.Contains("errMsg"))
                            {
                                continue;
                            }
                            // The request map is replaced by the parsed match result, so later
                            // reads of WayID, AdminID, RealName, WID and AddressCode come from the
                            // reply.
                            wareMap = valueControler.ObjectToMap(returnAdmin);
                            enterMap.put("GradeName", newMap.get("GradeName"));
                            enterMap.put("StartDate", newMap.get("StartDate"));
                            enterMap.put("ShopId", newMap.get("ShopId"));
                            enterMap.put("UserId", uid);
                            enterMap.put("ContactName", cName);
                            enterMap.put("ContactTelePhone", cphone);
                            enterMap.put("ContactAddress", csendaddr);
                            // Receiver name and company are joined with full-width brackets, e.g.
                            // ReceName "Li" and Company "Acme" give "Li【Acme】".
                            enterMap.put("ReceiveName", newMap.get("ReceName") + "【" + newMap.get("Company") + "】");
                            enterMap.put("ReceiveTelePhone", newMap.get("UserTel"));
                            enterMap.put("ReceiveRegionId", wareMap.get("WayID"));
                            // Slashes in the address become spaces, e.g. "A/B/C" is stored as "A B
                            // C".
                            enterMap.put("ReceiveAddress", Address.Replace('/', ' '));
                            // With no express company on the pending record, the order needs a
                            // matched AdminID above 0; otherwise the third-party branch below
                            // applies.
                            if (string.IsNullOrEmpty(CompanyName))
                            {
                                if (Convert.ToInt32(wareMap.get("AdminID")) > 0)
                                {
                                    // uid and RealName are concatenated with no separator, e.g.
                                    // uid 12 and RealName "Wang" give "12Wang".
                                    enterMap.put("UserIdAndFahuotype",uid +wareMap.get("RealName"));//快递客户
                                    enterMap.put("DistributorId", wareMap.get("AdminID"));
                                    enterMap.put("DistributorName", wareMap.get("RealName"));
                                    enterMap.put("DistributorTelePhone", wareMap.get("strMobile"));
                                    wid = Convert.ToInt32(wareMap.get("WID"));
                                }
                                else
                                {
                                    // Both the parsed map and the raw reply are logged before the
                                    // order is skipped.
                                    setLog.Info("地址无业务员", valueControler.GetJsonString(wareMap));
                                    setLog.Info("地址无业务员", returnAdmin);

                                    continue;
                                }
                            }
                            else
                            {
                                // The first substring match wins. A company name that matches none
                                // of these leaves DistributorId unset, yet the order is still sent
                                // with wid 2.
                                if (CompanyName.Contains("优速"))
                                {
                                    enterMap.put("DistributorId", 614);
                                }
                                else if (CompanyName.Contains("顺丰"))
                                {
                                    enterMap.put("DistributorId", 610);
                                }
                                else if (CompanyName.Contains("代发物流"))
                                {
                                    enterMap.put("DistributorId", 600);
                                }
                                else if (CompanyName.Contains("运通"))
                                {
                                    enterMap.put("DistributorId", 613);
                                }
                                else if (CompanyName.Contains("平安达"))
                                {
                                    enterMap.put("DistributorId", 607);
                                }
                                wid = 2;
                                enterMap.put("UserIdAndFahuotype",uid+ CompanyName);//第三方物流
                                // For third-party orders, an AddressCode in the match reply
                                // overrides the WayID set as ReceiveRegionId earlier.
                                if (wareMap.containKey("AddressCode")) {
                                    enterMap.put("ReceiveRegionId", wareMap.get("AddressCode"));
                                }
                            }
                            enterMap.put("IsCollection", Convert.ToBoolean(newMap.get("IsCollect")));
                            enterMap.put("CollectionMoney", newMap.get("CollectionMoney"));
                            enterMap.put("PayCollectionMoney", 0);
                            enterMap.put("Status", (int)LogisticsStatus.RuCang);
                            enterMap.put("OrderForm", 10);
                            enterMap.put("ThirdPlatformId", 4);//商城
                            enterMap.put("ThirdPlatformOrderNo", id);
                            enterMap.put("LanrarelMallId", LanrarelMallId);
                            // Local time with milliseconds, e.g. "2000-01-02 03:04:05.006".
                            enterMap.put("CreateDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            enterMap.put("WarhoursCode", wid);
                            enterMap.put("LinCode", lid);
                            enterMap.put("PrintFileName", newMap.get("PrintFileName"));
                            enterMap.put("Qitems", QitemTitle);
                            enterMap.put("OrderNum", 1);
                            enterMap.put("OrderSumPrice", newMap.get("Price"));
                            enterMap.put("Goods_Qty", 1);
                            enterMap.put("SupplierId", map.get("hexuanOid"));
                            enterMap.put("RemindType", newMap.get("Remindtype"));
                            // IsExpressSingle is true only when Remindtype converts to the integer
                            // 1.
                            enterMap.put("IsExpressSingle", (Convert.ToInt32(newMap.get("Remindtype")) == 1)) ;
                            string wareResult = pub.DranelorSocket.SingletonSocket.Singleton.Instance.SendMessage<string>("tbEnterWhareHourse", enterMap);
                            // A rejected intake is logged with the mall order id and the reply;
                            // there is no retry.
                            if (wareResult.Contains("errMsg"))
                            {
                                setLog.Info("Exception", "结束结果【Id=" + LanrarelMallId + ",res=" + wareResult + "】");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from any step of this order are logged, and the loop
                        // continues with the next entry.
                        setLog.Info("Exception", ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures outside the per-order block, such as the pending-list
                // request or a null list.
                setLog.Info("Exception", "数据初始化出错【" + ex.ToString() + "】");
            }
        }

        #endregion
    }
}
