/*
 * Console program that drives purchase-order operations through the U8 API framework. Main only
 * calls U8API.Pandian.AddStockCheck and then waits for a key, so none of the three routines below
 * run from here. Each routine works the same way. It logs in with a U8Login.clsLogin object and
 * wraps that login in a U8EnvContext carrying purchase-order context values. It builds a
 * U8ApiBroker for one API address and fills the "DomHead" business object, plus "domBody" when
 * saving. It then calls Invoke, prints either the exception details or the return value, and calls
 * Release on the broker. The steps must run in that order: login, context, broker, parameters,
 * Invoke, read results, Release.
 */
using Scripting;
using System;
using UFIDA.U8.U8APIFramework;
using UFIDA.U8.U8MOMAPIFramework;


namespace U8APITest
{
    /// <summary>
    /// Has no fields, so nothing is shared between methods and each one opens its own login and
    /// broker. ConfirmPO and CancelconfirmPo send the same poid and cpoid values that
    /// SavePurchaseOrder writes, so they act on the order the save creates.
    /// </summary>
    class Program
    { 

        /// <summary>
        /// Entry point. The purchase-order methods in this class are not called from here and run
        /// only if a call to them is added.
        /// </summary>
        static void Main(string[] args)
        {
            U8API.Pandian.AddStockCheck();
            // Blocks until a key is pressed so the console window stays open after AddStockCheck
            // returns.
            Console.ReadKey();
        }
         /// <summary>
         /// Saves one purchase order with one header row and one body row through the "VoucherSave"
         /// API. Unlike the other two routines it is an instance method, and it reports only by
         /// printing to the console. It reports nothing back to its caller.
         /// </summary>
         public void SavePurchaseOrder()
        {
            // Created first because the context built later takes this object as its login, and
            // nothing after it can run without a successful Login.
            U8Login.clsLogin u8Login = new U8Login.clsLogin();
            
            // These locals exist because Login takes every argument by ref; the call may overwrite
            // them, and nothing after it reads them again.
            string cAccId= "AS";
            string cUserId= "(default)@999";
            string cYear="2022";                                       //账套年份
            string cUserName= "demo01";
            string cUserPwd= "YOUR_PASSWORD";
            string cLoginTime= "2022-03-11";                           //登录时间
            string cServerIP= "172.21.192.253";                        //服务器IP 地址
            string strErrRetrun = "";   
            bool isok;
            // strErrRetrun is passed in but not read afterwards; on failure the reason shown is
            // taken from ShareString instead.
            isok=u8Login.Login(ref cAccId, ref cUserId, ref cYear, ref cUserName, ref cUserPwd, ref cLoginTime, ref cServerIP, ref strErrRetrun);
            // On failed login the method prints the reason and frees the COM object. It returns
            // before any broker exists, so there is nothing else to Release.
            if(!isok)
            {
                Console.WriteLine("登陆失败，原因："+u8Login.ShareString);
                // FinalReleaseComObject drops every reference the runtime holds on the COM
                // wrapper; the object must not be used after this line.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(u8Login);
                return;

            }

            // The context must hold the login and all API context values before the broker is
            // constructed from it below.
            UFIDA.U8.U8APIFramework.U8EnvContext envCtx = new UFIDA.U8.U8APIFramework.U8EnvContext();            //创建订单上下文
            envCtx.U8Login = u8Login;                                                                              //赋值
           //这个是装载api上下文变量
            envCtx.SetApiContext("VoucherType", 1);                                                                 //采购订单类型 /普通采购1/受托采购2/代销采购3/合作采购4/赠品采购5/固定资产采购6
            // Same direction flag and business type text as ConfirmPO and CancelconfirmPo;
            // "sBusType" carries the same text as the header's cbustype field.
            envCtx.SetApiContext("bPositive", true);
            envCtx.SetApiContext("sBillType", "");
            envCtx.SetApiContext("sBusType", "普通采购");

            //地址赋值
            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/PurchaseOrder/VoucherSave");
           //API上下文初始化
            UFIDA.U8.U8APIFramework.U8ApiBroker PoApiBroker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, envCtx);
           //1.表头赋值
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject bzbos = PoApiBroker.GetBoParam("DomHead");      //代码片固定格式
            // Gives the header object exactly one row, so every assignment below writes to index
            // 0.
            bzbos.RowCount = 1;
            // The header id is an integer here. The body row repeats it under "poid", which links
            // the row to this header.
            bzbos[0]["poid"]= 1000011115;                                                    //订单id
            // Must carry the same business-type text as the "sBusType" context value set above.
            bzbos[0]["cbustype"] = "普通采购";                                              //业务类型
            // Convert.ToDateTime parses the text using the current culture; a string it cannot
            // parse throws FormatException here, before the broker is invoked.
            bzbos[0]["dpodate"] = Convert.ToDateTime("2022-02-08 00:00:00.000");             //单据日期
            // The same order number is sent by ConfirmPO and CancelconfirmPo, which is how those
            // calls refer to this order.
            bzbos[0]["cpoid"] = "PC220110370";                                              //单据号
            bzbos[0]["cvenabbname"] = "示例供应商";                                          //供应商简称
            bzbos[0]["cexch_name"] = "人民币";                                              //币种
            // Value types differ by field: poid and idiscounttaxtype go in as int, dpodate as
            // DateTime, ibargain and icost as decimal, and most others as strings, such as nflat
            // as "1".
            bzbos[0]["nflat"] = "1";                                                        //汇率
            bzbos[0]["cmaker"] = "示例用户01";                                              //制单人
            bzbos[0]["cvencode"] = "100213";                                                //供应商编码
            // The same ufts text is sent unchanged by all three routines.
            bzbos[0]["ufts"] = "428.0727";                                                  //表头u8时间
            bzbos[0]["idiscounttaxtype"] = 0;                                               //扣税类别
            //-------------------------------------以下为模板内信息
            bzbos[0]["contractcodet"] = "0";
            bzbos[0]["iflowid"] = "";                                                       //审批流方案编码
            // Several fields here receive the four-letter text "NULL" rather than an empty string
            // or a null reference; these are distinct values, so swapping one form for another
            // changes what the broker receives.
            bzbos[0]["cflowname"] = "NULL";                                                 //方案名称
            bzbos[0]["dclosetime"] = "NULL";                                                //关闭时间
            bzbos[0]["dclosedate"] = "NULL";                                                //关闭日期
            bzbos[0]["ccontactcode"] = "10021300000001";                                    //联系人编号
            bzbos[0]["cmobilephone"] = "NULL";                                              //联系人手机号
            bzbos[0]["cappcode"] = "NULL";                                                  //单据来源应用名称
            bzbos[0]["csysbarcode"] = "||pupo|0000000022";                                  //条码
            bzbos[0]["cchangverifier"] = "";                                                //变更审核人
            bzbos[0]["cchangaudittime"] = "NULL";                                           //变更审核时间
            bzbos[0]["cchangauditdate"] = "NULL";                                           //变更审核日期
            bzbos[0]["controlresult"] = "";                                                 //结果控制返回值
            bzbos[0]["ibg_overflag"] = "";                                                  //预算超出标志
            bzbos[0]["cbg_auditor"] = "";                                                   //预算审批人
            bzbos[0]["cbg_audittime"] = "NULL";                                             //预算审批日期
            bzbos[0]["ipresent"] = "";                                                      //催货函打印次数
            bzbos[0]["cmaketime"] = "";                                                     //制单时间
            bzbos[0]["cmodifytime"] = "";                                                   //修改时间
            bzbos[0]["caudittime"] = "";                                                    //审核时间
            bzbos[0]["cauditdate"] = "";                                                    //审核日期
            bzbos[0]["cmodifydate"] = "";                                                   //修改日期
            bzbos[0]["creviser"] = "";                                                      //修订者
            bzbos[0]["cptname"] = "";                                                       //采购类型
            bzbos[0]["cvenname"] = "";                                                      //供应商
           
            bzbos[0]["iverifystateex"] = "";                                                //审批状态
            bzbos[0]["ireturncount"] = "";                                                  //退货次数
            bzbos[0]["iswfcontrolled"] = "";                                                //是否工作流控制
          
            bzbos[0]["cdepname"] = "";                                                      //部门
            bzbos[0]["cpersonname"] = "";                                                   //业务员
            // The header sends the tax rate as the string "13"; the body row sends the same rate
            // as a decimal in ipertaxrate.
            bzbos[0]["itaxrate"] = "13";                                                    //税率
            bzbos[0]["cpayname"] = "";                                                      //付款条件

            // Free-text remark, sent unchanged by ConfirmPO as well.
            bzbos[0]["cmemo"] = "修改66666666666666666";                                    //备注
           
            bzbos[0]["dplanarrdate"] = "";                                                  //计划到货日期
           
            bzbos[0]["cverifier"] = "";                                                     //审核人
            bzbos[0]["cchanger"] = "";                                                      //修改人
            bzbos[0]["ccloser"] = "";                                                       //关闭人
            bzbos[0]["ivtid"] = "";                                                         //模版
            bzbos[0]["cvenbank"] = "";                                                      //供应商银行
            bzbos[0]["cptcode"] = "01";                                                     //采购类型编码

            bzbos[0]["myname"] = "";                                                        //本单位名称
            bzbos[0]["myphone"] = "";                                                       //本单位
            bzbos[0]["myfax"] = "";                                                         //本单位传真
            bzbos[0]["myzip"] = "";                                                         //本单位邮政编码
            bzbos[0]["cvenaddress"] = "";                                                   //供应商单位地址
            bzbos[0]["cvenphone"] = "";                                                     //供应商单位电话
            bzbos[0]["cvenfax"] = "";                                                       //供应商单位传真
            bzbos[0]["cvenpostcode"] = "";                                                  //供应商单位邮编
            bzbos[0]["cvenperson"] = "张三";                                                //供应商单位联系人
            bzbos[0]["cvenaccount"] = "00000000000000000000";                               //供应商单位账号
            bzbos[0]["cvenregcode"] = "";                                                   //供应商单位税号
            bzbos[0]["cperiod"] = "";                                                       //付款条件
            bzbos[0]["carrivalplace"] = "";                                                 //发货地点
            // ibargain and icost are parsed from text to decimal with the current culture, giving
            // zero amounts.
            bzbos[0]["ibargain"] = Convert.ToDecimal("0.0000");                             //议价核减金额
            bzbos[0]["csccode"] = "";                                                       //货运方式编码
            bzbos[0]["icost"] = Convert.ToDecimal("0.0000");                                //成本核减金额
            bzbos[0]["cscname"] = "";                                                       //货运方式
            bzbos[0]["cpaycode"] = "";                                                      //付款条件
            bzbos[0]["cpersoncode"] = "";                                                   //业务员编码
            bzbos[0]["cdepcode"] = "";                                                      //部门编码
            // Header custom fields cdefine1 to cdefine16 are all sent as empty strings.
            bzbos[0]["cdefine1"] = "";                                                      //表头自定义1  
            bzbos[0]["cdefine2"] = "";                                                      //表头自定义2 
            bzbos[0]["cdefine3"] = "";                                                      //表头自定义3
            bzbos[0]["cdefine4"] = "";                                                      //表头自定义4
            bzbos[0]["cdefine5"] = "";                                                      //表头自定义5
            bzbos[0]["cdefine6"] = "";                                                      //表头自定义6
            bzbos[0]["cdefine7"] = "";                                                      //表头自定义7
            bzbos[0]["cdefine8"] = "";                                                      //表头自定义8
            bzbos[0]["cdefine9"] = "";                                                      //表头自定义9
            bzbos[0]["cdefine10"] = "";                                                     //表头自定义10
            bzbos[0]["cdefine11"] = "";                                                     //表头自定义11
            bzbos[0]["cdefine12"] = "";                                                     //表头自定义12
            bzbos[0]["cdefine13"] = "";                                                     //表头自定义13
            bzbos[0]["cdefine14"] = "";                                                     //表头自定义14
            bzbos[0]["cdefine15"] = "";                                                     //表头自定义15
            bzbos[0]["cdefine16"] = "";                                                     //表头自定义16
            // Vendor custom fields; each key is set independently, so the protocol fields between
            // cvendefine10 and cvendefine11 can stay where they are.
            bzbos[0]["cvendefine1"] = "";                                                   //供应商自定义1
            bzbos[0]["cvendefine2"] = "";                                                   //供应商自定义2
            bzbos[0]["cvendefine3"] = "";                                                   //供应商自定义3
            bzbos[0]["cvendefine4"] = "";                                                   //供应商自定义4
            bzbos[0]["cvendefine5"] = "";                                                   //供应商自定义5
            bzbos[0]["cvendefine6"] = "";                                                   //供应商自定义6
            bzbos[0]["cvendefine7"] = "";                                                   //供应商自定义7
            bzbos[0]["cvendefine8"] = "";                                                   //供应商自定义8
            bzbos[0]["cvendefine9"] = "";                                                   //供应商自定义9
            bzbos[0]["cvendefine10"] = "";                                                  //供应商自定义10
            bzbos[0]["cvenpuomprotocol"] = "";                                              //供应商通用协议编码
            bzbos[0]["cvendefine11"] = "";                                                  //供应商自定义11
            bzbos[0]["cvenpuomprotocolname"] = "";                                          //供应商通用协议
            bzbos[0]["cvendefine12"] = "";                                                  //供应商自定义12
            bzbos[0]["cvendefine13"] = "";                                                  //供应商自定义13
            bzbos[0]["cvendefine14"] = "";                                                  //供应商自定义14
            bzbos[0]["cvendefine15"] = "";                                                  //供应商自定义15
            bzbos[0]["cvendefine16"] = "";                                                  //供应商自定义16
            
            // Last header field; the header object is complete once this line runs, and the body
            // is filled next.
            bzbos[0]["clocker"] = "";                                                       //清单人
                                                                                            //表头赋值
            //2.表体赋值
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject bdbos = PoApiBroker.GetBoParam("domBody");
            // Declares the one body row filled below.
            bdbos.RowCount = 1;                                             //输入的表体数据
            // The row's own id is left blank for the ERP to give.
            bdbos[0]["id"] = "";                                        //订单明细内码
            // Item code, quantity, arrival date and tax rate are the body's main business values;
            // price and amount fields further down are left as empty strings.
            bdbos[0]["cinvcode"] = "1020001602";                            //存货编码
            // Quantity 11 goes in as a decimal parsed from text; iunitprice, imoney, itax and isum
            // stay empty, so no amounts are sent from here.
            bdbos[0]["iquantity"] = Convert.ToDecimal("11.0000000000");     //数量
            bdbos[0]["darrivedate"] = Convert.ToDateTime("2022-08-06 00:00:00.000");  //计划到货日期
            // Per-row tax rate 13 as a decimal, matching the header's itaxrate string "13".
            bdbos[0]["ipertaxrate"] = Convert.ToDecimal("13.000000");       //税率
            // Must equal the header's poid (1000011115 in both) so the row belongs to that header.
            bdbos[0]["poid"] = 1000011115;                                  //订单id
            bdbos[0]["bgsp"] = 0;                                           //可用量控制
            bdbos[0]["editprop"] = "M";                                     //M
            // Row number sent as the string "1"; the separate irowno field below is left empty.
            bdbos[0]["ivouchrowno"] = "1";                                  //行号
            bdbos[0]["csrpolicy"] = "PE";
            bdbos[0]["irequiretrackstyle"] = "0";                           //专向跟踪方式
            // As in the header, some body fields get the text "NULL" and others an empty string;
            // these are different values to the broker.
            bdbos[0]["ipresentb"] = "NULL";                                 //赠品属性
            bdbos[0]["cbg_caliberkey4"] = "NULL";                           //统计口径方式编码
            bdbos[0]["cxjspdids"] = "NULL";                                 //寻价询价明细id
            bdbos[0]["cbmemo"] = "NULL";                                    //备注
            bdbos[0]["cbsysbarcode"] = "||pupo|0000000002|2";               //条码
            bdbos[0]["planlotnumber"] = "NULL";                             //计划批号
            bdbos[0]["cplanmethod"] = "NULL";                               //计划方式
            bdbos[0]["iinvexchrate"] = "";                                  //换算率
            bdbos[0]["cinvname"] = "";                                      //存货名称
            bdbos[0]["cinvstd"] = "";                                       //规格 
            bdbos[0]["iquotedprice"] = "";                                  //报价
            bdbos[0]["inum"] = "";                                          //件数
            bdbos[0]["iunitprice"] = "";                                    //单价
            bdbos[0]["imoney"] = "";                                        //无税金额
            bdbos[0]["itax"] = "";                                          //税额
            bdbos[0]["idiscount"] = "";                                     //折扣额
            bdbos[0]["inatunitprice"] = "";                                 //本币单价
            bdbos[0]["inatmoney"] = "";                                     //本币金额
            bdbos[0]["inattax"] = "";                                       //本币税额
            bdbos[0]["inatsum"] = "";                                       //本币价税合计
            bdbos[0]["inatdiscount"] = "";                                  //本币折扣额
            bdbos[0]["isum"] = "";                                          //价税合计
            bdbos[0]["cfree2"] = "";                                        //批次属性
            bdbos[0]["cfree1"] = "";                                        //存舱属性
            bdbos[0]["bmark"] = "";                                         //价格批准
            // Body custom fields cdefine22 to cdefine27 are empty here; cdefine28 to cdefine37
            // follow further down.
            bdbos[0]["cdefine22"] = "";                                     //表体自定义22
            bdbos[0]["cdefine23"] = "";                                     //表体自定义23
            bdbos[0]["cdefine24"] = "";                                     //表体自定义24
            bdbos[0]["cdefine25"] = "";                                     //表体自定义25
            bdbos[0]["cdefine26"] = "";                                     //表体自定义26
            bdbos[0]["cdefine27"] = "";                                     //表体自定义27
            // The inventory custom fields are assigned out of numeric order (1, 4 to 16, then 2
            // and 3); each key is written independently, so the order has no effect.
            bdbos[0]["cinvdefine1"] = "";                                   //存货自定义项1
            bdbos[0]["cinvdefine4"] = "";                                   //存货自定义项4
            bdbos[0]["cinvdefine5"] = "";                                   //存货自定义项5
            bdbos[0]["cinvdefine6"] = "";                                   //存货自定义项6
            bdbos[0]["cinvdefine7"] = "";                                   //存货自定义项7
            bdbos[0]["cinvdefine8"] = "";                                   //存货自定义项8
            bdbos[0]["cinvdefine9"] = "";                                   //存货自定义项9
            bdbos[0]["cinvdefine10"] = "";                                  //存货自定义项10
            bdbos[0]["cinvdefine11"] = "";                                  //存货自定义项11
            bdbos[0]["cinvdefine12"] = "";                                  //存货自定义项12
            bdbos[0]["cinvdefine13"] = "";                                  //存货自定义项13
            bdbos[0]["cinvdefine14"] = "";                                  //存货自定义项14
            bdbos[0]["cinvdefine15"] = "";                                  //存货自定义项15
            bdbos[0]["cinvdefine16"] = "";                                  //存货自定义项16
            bdbos[0]["cinvdefine2"] = "";                                   //存货自定义项2
            bdbos[0]["cinvdefine3"] = "";                                   //存货自定义项3
            bdbos[0]["citemcode"] = "";                                     //项目编码
            bdbos[0]["citem_class"] = "";                                   //项目大类编码
            bdbos[0]["ppcids"] = "";                                        //核算对象id
            bdbos[0]["citemname"] = "";                                     //项目名称
            bdbos[0]["citem_name"] = "";                                    //项目大类名称
            // Free-item fields cfree3 to cfree10 are all sent empty; cfree1 and cfree2 are set
            // empty above.
            bdbos[0]["cfree3"] = "";                                        //入库条码
            bdbos[0]["cfree4"] = "";                                        //体积
            bdbos[0]["cfree5"] = "";                                        //行唛
            bdbos[0]["cfree6"] = "";                                        //品牌
            bdbos[0]["cfree7"] = "";                                        //进口标志
            bdbos[0]["cfree8"] = "";                                        //库区属性
            bdbos[0]["cfree9"] = "";                                        //毛重
            bdbos[0]["cfree10"] = "";                                       //保质期天数
            bdbos[0]["imainid"] = "";                                       //子件ID
            bdbos[0]["btaxcost"] = "";                                      //含税成本
            bdbos[0]["corufts"] = "";                                       //修改前u8时间戳
            bdbos[0]["itaxprice"] = "";                                     //含税单价
            bdbos[0]["cunitid"] = "";                                       //计量单位编码
            bdbos[0]["cinva_unit"] = "";                                    //件数单位
            bdbos[0]["cinvm_unit"] = "";                                    //数量单位
            bdbos[0]["igrouptype"] = "";                                    //分组类型
            bdbos[0]["iappids"] = "";                                       //所统计对应的计划订单标识ID
            bdbos[0]["isosid"] = "";                                        //销售订单子表ID
            // Remaining body custom fields, all empty.
            bdbos[0]["cdefine28"] = "";                                     //表体自定义28
            bdbos[0]["cdefine29"] = "";                                     //表体自定义29
            bdbos[0]["cdefine30"] = "";                                     //表体自定义30
            bdbos[0]["cdefine31"] = "";                                     //表体自定义31
            bdbos[0]["cdefine32"] = "";                                     //表体自定义32
            bdbos[0]["cdefine33"] = "";                                     //表体自定义33
            bdbos[0]["cdefine34"] = "";                                     //表体自定义34
            bdbos[0]["cdefine35"] = "";                                     //表体自定义35
            bdbos[0]["cdefine36"] = "";                                     //表体自定义36
            bdbos[0]["cdefine37"] = "";                                     //表体自定义37

            bdbos[0]["csource"] = "";                                       //货位
            bdbos[0]["cinvaddcode"] = "";                                   //存货代码
            bdbos[0]["cbcloser"] = "";                                      //关闭人
            bdbos[0]["cveninvcode"] = "";                                   //供应商存货编码
            bdbos[0]["cveninvname"] = "";                                   //供应商存货名称
            bdbos[0]["ippartid"] = "";                                      //配套件对应子结构记录的ID
            bdbos[0]["ipquantity"] = "";                                    //配套件对应子结构数量
            bdbos[0]["iptoseq"] = "";                                       //选型对象
            // Contract, sales-order and upstream-document link fields are all empty, so this row
            // is not tied to another document.
            bdbos[0]["contractrowno"] = "";                                 //合同行号（合同号+行号唯一标识一条合同明细）
            bdbos[0]["contractrowguid"] = "";                               //合同明细guid
            bdbos[0]["contractcode"] = "";                                  //合同号
            bdbos[0]["sotype"] = "";                                        //订单类型
            bdbos[0]["csocode"] = "";                                       //订单号
            bdbos[0]["irowno"] = "";                                        //行号
            bdbos[0]["sodid"] = "";                                         //订单ID
            bdbos[0]["cbclosetime"] = "";                                   //行关闭时间
            bdbos[0]["cbclosedate"] = "";                                   //行关闭日期
            bdbos[0]["upsotype"] = "";                                      //上游单据类型
            bdbos[0]["cupsocode"] = "";                                     //上游单据号
            bdbos[0]["iinvmpcost"] = "";                                    //存货的物料清单最低成本
            bdbos[0]["cdemandmemo"] = "";                                   //需求备注
            // Outsourcing-related tracking fields, all left empty.
            bdbos[0]["iorderdid"] = "";                                     //表体接口标志（委外取值自供应链）
            bdbos[0]["iordertype"] = "";                                    //订单类型（委外取值自供应链）
            bdbos[0]["csoordercode"] = "";                                  //下游需求跟踪单号（委外取值自供应链）
            bdbos[0]["iorderseq"] = "";                                     //下游需求跟踪行号（委外取值自供应链）
            // Last body field; after this the remaining broker inputs are plain values, not
            // business-object rows.
            bdbos[0]["bgift"] = "";                                         //赠品 
            //voucher state, one can either pass in value of 0: Modify or 1: Append 
            PoApiBroker.AssignNormalValue("VoucherState", 1);
            //调用保存方法
            MSXML2.IXMLDOMDocument2 xmlDom;
            // Creates a COM XML DOM object from the class id in the Guid. Activator.CreateInstance
            // throws if that class cannot be created, which happens before Invoke is reached.
            xmlDom = (MSXML2.DOMDocument)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("F6D90F11-9C73-11D3-B32E-00C04F990BB4")));
            // Hands the new, empty DOM to the broker as "CurDom"; like every input, it must be
            // assigned before Invoke.
            PoApiBroker.AssignNormalValue("CurDom", xmlDom);
            // Last normal value set before the call; ConfirmPO and CancelconfirmPo set no normal
            // values at all.
            PoApiBroker.AssignNormalValue("UserMode", 0);
            // Invoke runs the API with every parameter set above and returns false on failure;
            // failure details are then read from the same broker.
            if (!PoApiBroker.Invoke())                                                                    //调用Invoke方法                                                                            
            {
                // GetException may return null, in which case nothing is printed and control goes
                // straight to Release.
                Exception p_excep = PoApiBroker.GetException();
                if (p_excep != null)
                {
                    // Only MomSysException and MomBizException are printed by type; any other
                    // exception type prints nothing here, but the exception string below is still
                    // printed.
                    if (p_excep is MomSysException)
                    {
                        MomSysException sysex = p_excep as MomSysException;
                        Console.WriteLine("系统异常：" + sysex.Message);
                    }
                    else if (p_excep is MomBizException)
                    {
                        MomBizException bizEx = p_excep as MomBizException;
                        Console.WriteLine("API异常：" + bizEx.Message);
                    }


                    // The broker's error text.
                    string excepStr = PoApiBroker.GetExceptionString();
                    // The broker's error text is printed only when it is non-empty.
                    if (excepStr.Length != 0)
                    {
                        Console.WriteLine("异常原因：" + excepStr);
                    }
                }
                // Releases the broker on the failure path; the success path releases it too, so
                // each Invoke is followed by exactly one Release. The login object is not released
                // in either path.
                PoApiBroker.Release();
            }
            else
            {
                // The as cast yields null when the return value is not a string; Console.WriteLine
                // then prints just an empty line.
                string retStr = PoApiBroker.GetReturnValue() as string;
                Console.WriteLine(retStr);
                // Reads the broker result named "curID" as a string (null when it is not a
                // string); it is read before Release below.
                string poId = PoApiBroker.GetResult("curID") as string;
                // Called only after both results have been read from the broker.
                PoApiBroker.Release();
                // Pauses on the success path only; the failure path returns without waiting.
                Console.ReadKey();
            }

        }
        //审核订单
        public static void ConfirmPO()
        {
            //构造函数
            U8Login.clsLogin u8Login0 = new U8Login.clsLogin();           //create object, logon server
                                                                          //调用具体功能之前应先进行登录，否则不能进行相关操作
            string cAccId = "AS";
            // Same login values as SavePurchaseOrder except cLoginTime.
            string cUserId = "(default)@999";
            string cYear = "2022";                                       //账套年份
            string cUserName = "demo01";
            string cUserPwd = "YOUR_PASSWORD";
            string cLoginTime = "2022-02-08";                           //登录时间
            string cServerIP = "172.21.192.253";                        //服务器IP 地址
            string strErrRetrun = "";                                      //返回信息
            bool isOK;

            // Login may overwrite any of these ref locals; only its bool result and the login
            // object are used afterwards.
            isOK = u8Login0.Login(ref cAccId, ref cUserId, ref cYear, ref cUserName, ref cUserPwd, ref cLoginTime, ref cServerIP, ref strErrRetrun);

            // On failure the method prints ShareString, frees the COM object and returns before
            // any context or broker exists.
            if (!isOK)
            {
                Console.WriteLine("登陆失败，原因：" + u8Login0.ShareString);
                // After this call the login object must not be used.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(u8Login0);
                return;
            }
            //API上下文环境， API需要一个U8的上下文环境
            U8EnvContext envCtx = new U8EnvContext();
            // Same four context values as SavePurchaseOrder, so the confirm call runs under the
            // same voucher type and business type.
            envCtx.U8Login = u8Login0;//把u8登陆初始化的u8登陆赋值给上下文环境
            ///指定上下文环境用的API变量

            envCtx.SetApiContext("VoucherType", 1);         //1采购订单类型才用到
            envCtx.SetApiContext("bPositive", true);//指定业务方向，true（蓝字，即对方是供应链发起的），false（红字，即对方是财务发起的）
            envCtx.SetApiContext("sBillType", "");//适配单据类型,亦即交易类型
            envCtx.SetApiContext("sBusType", "普通采购");


            //构造地址对象(BT方式)
            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/PurchaseOrder/ConfirmPO");
            // Targets the ConfirmPO address. Only "DomHead" is filled; no body object and no
            // VoucherState, CurDom or UserMode values are set before Invoke.
            UFIDA.U8.U8APIFramework.U8ApiBroker apiBroker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, envCtx);
            //向API声明输入业务参数
            //Param中依次加入输入的表头信息（需提前指定表头名称）
            //输入的表头数据
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject bzbos = apiBroker.GetBoParam("DomHead");
            // One header row, written at index 0.
            bzbos.RowCount = 1;
            // poid and cpoid match SavePurchaseOrder, so this identifies the order that method
            // saves.
            bzbos[0]["poid"] = 1000011115;
            bzbos[0]["cbustype"] = "普通采购";
            bzbos[0]["dpodate"] = Convert.ToDateTime("2022-02-08 00:00:00.000");
            bzbos[0]["cpoid"] = "PC220110370";
            bzbos[0]["cvenabbname"] = "示例供应商";
            bzbos[0]["cexch_name"] = "人民币";
            bzbos[0]["nflat"] = "1";
            bzbos[0]["cmaker"] = "示例用户01";
            bzbos[0]["cvencode"] = "100213";
            // Same ufts text as the save call.
            bzbos[0]["ufts"] = "428.0727";
            bzbos[0]["idiscounttaxtype"] = 0;//扣税类别
            bzbos[0]["contractcodet"] = "0";
            bzbos[0]["iflowid"] = "";
            bzbos[0]["cflowname"] = "NULL";
            bzbos[0]["dclosetime"] = "NULL";
            bzbos[0]["dclosedate"] = "NULL";
            bzbos[0]["ccontactcode"] = "10021300000001";
            bzbos[0]["cmobilephone"] = "NULL";
            bzbos[0]["cappcode"] = "NULL";
            bzbos[0]["csysbarcode"] = "||pupo|0000000022";
            bzbos[0]["cchangverifier"] = "";
            bzbos[0]["cchangaudittime"] = "NULL";
            bzbos[0]["cchangauditdate"] = "NULL";
            // Budget and control-result fields, sent as empty strings or the text "NULL" exactly
            // as in the save.
            bzbos[0]["controlresult"] = "";//结果控制返回值
            bzbos[0]["ibg_overflag"] = "";//预算
            bzbos[0]["cbg_auditor"] = "";//预算审批人
            bzbos[0]["cbg_audittime"] = "NULL";//预算审批日期
            bzbos[0]["ipresent"] = "";
            bzbos[0]["cmaketime"] = "";
            bzbos[0]["cmodifytime"] = "";
            bzbos[0]["caudittime"] = "";
            bzbos[0]["cauditdate"] = "";
            bzbos[0]["cmodifydate"] = "";
            bzbos[0]["creviser"] = "";
            bzbos[0]["cptname"] = "";
            bzbos[0]["cvenname"] = "";
            // The header matches SavePurchaseOrder except that iverifystateex is not set here.
            bzbos[0]["ireturncount"] = "";
            bzbos[0]["iswfcontrolled"] = "";
            bzbos[0]["cdepname"] = "";
            bzbos[0]["cpersonname"] = "";
            bzbos[0]["itaxrate"] = "13";
            bzbos[0]["cpayname"] = "";
            // Remark text identical to the save.
            bzbos[0]["cmemo"] = "修改66666666666666666";
            bzbos[0]["dplanarrdate"] = "";
            bzbos[0]["cverifier"] = "";
            bzbos[0]["cchanger"] = "";
            bzbos[0]["ccloser"] = "";
            bzbos[0]["ivtid"] = "";
            bzbos[0]["cvenbank"] = "";
            bzbos[0]["cptcode"] = "01";
            bzbos[0]["myname"] = "";
            bzbos[0]["myphone"] = "";
            bzbos[0]["myfax"] = "";
            bzbos[0]["myzip"] = "";
            bzbos[0]["cvenaddress"] = "";
            bzbos[0]["cvenphone"] = "";
            bzbos[0]["cvenfax"] = "";
            bzbos[0]["cvenpostcode"] = "";
            bzbos[0]["cvenperson"] = "张三";
            bzbos[0]["cvenaccount"] = "00000000000000000000";
            bzbos[0]["cvenregcode"] = "";
            bzbos[0]["cperiod"] = "";
            bzbos[0]["carrivalplace"] = "";
            bzbos[0]["ibargain"] = Convert.ToDecimal("0.0000");
            bzbos[0]["csccode"] = "";
            bzbos[0]["icost"] = Convert.ToDecimal("0.0000");
            bzbos[0]["cscname"] = "";
            bzbos[0]["cpaycode"] = "";
            bzbos[0]["cpersoncode"] = "";
            bzbos[0]["cdepcode"] = "";
            // Header custom fields, all empty.
            bzbos[0]["cdefine1"] = "";
            bzbos[0]["cdefine2"] = "";
            bzbos[0]["cdefine3"] = "";
            bzbos[0]["cdefine4"] = "";
            bzbos[0]["cdefine5"] = "";
            bzbos[0]["cdefine6"] = "";
            bzbos[0]["cdefine7"] = "";
            bzbos[0]["cdefine8"] = "";
            bzbos[0]["cdefine9"] = "";
            bzbos[0]["cdefine10"] = "";
            bzbos[0]["cdefine11"] = "";
            bzbos[0]["cdefine12"] = "";
            bzbos[0]["cdefine13"] = "";
            bzbos[0]["cdefine14"] = "";
            bzbos[0]["cdefine15"] = "";
            bzbos[0]["cdefine16"] = "";
            // Vendor custom and protocol fields, all empty.
            bzbos[0]["cvendefine1"] = "";
            bzbos[0]["cvendefine2"] = "";
            bzbos[0]["cvendefine3"] = "";
            bzbos[0]["cvendefine4"] = "";
            bzbos[0]["cvendefine5"] = "";
            bzbos[0]["cvendefine6"] = "";
            bzbos[0]["cvendefine7"] = "";
            bzbos[0]["cvendefine8"] = "";
            bzbos[0]["cvendefine9"] = "";
            bzbos[0]["cvendefine10"] = "";
            bzbos[0]["cvenpuomprotocol"] = "";
            bzbos[0]["cvendefine11"] = "";
            bzbos[0]["cvenpuomprotocolname"] = "";
            bzbos[0]["cvendefine12"] = "";
            bzbos[0]["cvendefine13"] = "";
            bzbos[0]["cvendefine14"] = "";
            bzbos[0]["cvendefine15"] = "";
            bzbos[0]["cvendefine16"] = "";
            // Last header field before Invoke.
            bzbos[0]["clocker"] = "";


            // Returns false on failure; the branch below reads failure details from the broker,
            // then releases it.
            if (!apiBroker.Invoke())
            {
                // May be null; then nothing is printed before Release.
                Exception p_excep = apiBroker.GetException();
                if (p_excep != null)
                {
                    // Only these two exception types are printed by type; other types fall through
                    // to the exception string below.
                    if (p_excep is MomSysException)
                    {
                        MomSysException sysex = p_excep as MomSysException;
                        Console.WriteLine("系统异常：" + sysex.Message);
                    }
                    else if (p_excep is MomBizException)
                    {
                        MomBizException bizEx = p_excep as MomBizException;
                        Console.WriteLine("API异常：" + bizEx.Message);
                    }


                    // Printed only when it has characters.
                    string excepStr = apiBroker.GetExceptionString();
                    if (excepStr.Length != 0)
                    {
                        Console.WriteLine("异常原因：" + excepStr);
                    }
                }

                // Release on the failure path; the success path also releases, so the broker is
                // released once either way.
                apiBroker.Release();
            }
            else
            {
                // A true Invoke alone is not taken as success; the return value decides the
                // message. For example, if it is null or not a string, the as cast gives null,
                // IsNullOrEmpty is true, and "审核成功" is printed.
                string retStr = apiBroker.GetReturnValue() as string;
                if (string.IsNullOrEmpty(retStr))
                {
                    Console.WriteLine("审核成功");
                }
                else
                {
                    // Any non-empty return text is printed as a confirm failure, with the text
                    // appended, even though Invoke returned true.
                    Console.WriteLine("审核失败" + retStr);
                }

                // Results are read before Release, which is the last use of the broker.
                apiBroker.Release();//释放服务

            }

        }


        //弃审订单
        public static void CancelconfirmPo()
        {
            //构造函数
            U8Login.clsLogin u8Login0 = new U8Login.clsLogin();           //create object, logon server
                                                                          //调用具体功能之前应先进行登录，否则不能进行相关操作
            string cAccId = "AS";
            // Same login values as ConfirmPO.
            string cUserId = "(default)@999";
            string cYear = "2022";                                       //账套年份
            string cUserName = "demo01";
            string cUserPwd = "YOUR_PASSWORD";
            string cLoginTime = "2022-02-08";                           //登录时间
            string cServerIP = "172.21.192.253";                        //服务器IP 地址
            string strErrRetrun = "";                                      //返回信息
            bool isOK;

            // Only the bool result and the login object are used after this call.
            isOK = u8Login0.Login(ref cAccId, ref cUserId, ref cYear, ref cUserName, ref cUserPwd, ref cLoginTime, ref cServerIP, ref strErrRetrun);

            // On failure the method prints ShareString, frees the COM object, and returns before
            // any broker exists.
            if (!isOK)
            {
                Console.WriteLine("登陆失败，原因：" + u8Login0.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(u8Login0);
                return;
            }
            //API上下文环境， API需要一个U8的上下文环境
            U8EnvContext envCtx = new U8EnvContext();
            // The context gets the same login and the same four context values as the other
            // routines.
            envCtx.U8Login = u8Login0;//把u8登陆初始化的u8登陆赋值给上下文环境
            ///指定上下文环境用的API变量

            envCtx.SetApiContext("VoucherType", 1);         //1采购订单类型才用到
            envCtx.SetApiContext("bPositive", true);//指定业务方向，true（蓝字，即对方是供应链发起的），false（红字，即对方是财务发起的）
            envCtx.SetApiContext("sBillType", "");//适配单据类型,亦即交易类型
            envCtx.SetApiContext("sBusType", "普通采购");


            //构造地址对象(BT方式)
            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/PurchaseOrder/CancelconfirmPo");
            // Targets the CancelconfirmPo address. Only "DomHead" is filled, and with fewer fields
            // than ConfirmPO.
            UFIDA.U8.U8APIFramework.U8ApiBroker apiBroker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, envCtx);
            //向API声明输入业务参数
            //Param中依次加入输入的表头信息（需提前指定表头名称）
            //输入的表头数据
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject bzbos = apiBroker.GetBoParam("DomHead");
            // One header row, written at index 0.
            bzbos.RowCount = 1;
            // poid and cpoid match the values used by the save and confirm calls, so this acts on
            // the same order.
            bzbos[0]["poid"] = 1000011115;
            bzbos[0]["cbustype"] = "普通采购";
            bzbos[0]["dpodate"] = Convert.ToDateTime("2022-02-08 00:00:00.000");
            bzbos[0]["cpoid"] = "PC220110370";
            bzbos[0]["cvenabbname"] = "示例供应商";
            bzbos[0]["cexch_name"] = "人民币";
            bzbos[0]["nflat"] = "1";
            bzbos[0]["cmaker"] = "示例用户01";
            bzbos[0]["cvencode"] = "100213";
            // Same ufts text as in the other two routines.
            bzbos[0]["ufts"] = "428.0727";
            bzbos[0]["idiscounttaxtype"] = 0;//扣税类别
            bzbos[0]["contractcodet"] = "0";
            bzbos[0]["iflowid"] = "";
            bzbos[0]["cflowname"] = "NULL";
            bzbos[0]["dclosetime"] = "NULL";
            bzbos[0]["dclosedate"] = "NULL";
            bzbos[0]["ccontactcode"] = "10021300000001";
            bzbos[0]["cmobilephone"] = "NULL";
            bzbos[0]["cappcode"] = "NULL";
            bzbos[0]["csysbarcode"] = "||pupo|0000000022";
            bzbos[0]["cchangverifier"] = "";
            bzbos[0]["cchangaudittime"] = "NULL";
            bzbos[0]["cchangauditdate"] = "NULL";
            bzbos[0]["controlresult"] = "";//结果控制返回值
            bzbos[0]["ibg_overflag"] = "";//预算
            bzbos[0]["cbg_auditor"] = "";//预算审批人
            // The header stops at cbg_audittime; the later header fields sent by ConfirmPO are not
            // set here.
            bzbos[0]["cbg_audittime"] = "NULL";//预算审批日期



            // Returns false on failure; error details are read from the broker before it is
            // released.
            if (!apiBroker.Invoke())
            {
                // May be null; then only Release runs in this branch.
                Exception p_excep = apiBroker.GetException();
                if (p_excep != null)
                {
                    // Other exception types print nothing here; the exception string below is
                    // still checked.
                    if (p_excep is MomSysException)
                    {
                        MomSysException sysex = p_excep as MomSysException;
                        Console.WriteLine("系统异常：" + sysex.Message);
                    }
                    else if (p_excep is MomBizException)
                    {
                        MomBizException bizEx = p_excep as MomBizException;
                        Console.WriteLine("API异常：" + bizEx.Message);
                    }


                    // Printed only when non-empty.
                    string excepStr = apiBroker.GetExceptionString();
                    if (excepStr.Length != 0)
                    {
                        Console.WriteLine("异常原因：" + excepStr);
                    }
                }

                // Failure-path Release; the success path releases as well.
                apiBroker.Release();
            }
            else
            {
                // A non-string return value becomes null through the as cast and counts as success
                // below.
                string retStr = apiBroker.GetReturnValue() as string;
                // A null or empty return prints "弃审成功"; any other text is a failure.
                if (string.IsNullOrEmpty(retStr))
                {
                    Console.WriteLine("弃审成功");
                }
                else
                {
                    // Non-empty return text is printed as an unconfirm failure even though Invoke
                    // returned true.
                    Console.WriteLine("弃审失败" + retStr);
                }

                // Last use of the broker; both branches end with exactly one Release.
                apiBroker.Release();//释放服务

            }

        }

       
    }
}
