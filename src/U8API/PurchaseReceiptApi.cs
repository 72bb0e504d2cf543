/*
 * Calls the U8 PuStoreIn API through U8ApiBroker objects: one method adds a voucher, others audit,
 * cancel the audit, update, or load one, and one chains a load into an update. Every method
 * follows the same sequence. It gets a clsLogin session, either by its own inline login or through
 * PublicW.Login in the two load methods, and wraps it in a U8EnvContext. It binds that context and
 * a U8ApiAddress path to a broker, then fills scalar parameters with AssignNormalValue and row
 * data in the DomHead and domBody business objects. After that it calls Invoke and reads results
 * or exception details, and releases the broker on both Invoke outcomes. The methods share no
 * state; they are linked only by hard-coded ids and codes, so Update, CancelAudit, Load and
 * LoadToUpdate all point at the same voucher.
 */
using System;
using MSXML2;
using U8Login;
using UFIDA.U8.U8APIFramework;
using UFIDA.U8.U8APIFramework.Parameter;
using UFIDA.U8.U8MOMAPIFramework;
using ADODB;
using System.Runtime.InteropServices;

namespace U8API
{
    /// <summary>
    /// Has only static methods and no fields, so every call starts from a new login or environment
    /// and new brokers. Nothing carries over from one method to another except what the server
    /// itself stores.
    /// </summary>
    public class PurchaseReceiptApi
    {
        /// <summary>
        /// Adds one voucher with header id 1000154467 and a single body row whose autoid is
        /// 1001323700. Unlike CGRKadd1, it fills id, autoid, ufts and the modify fields with real
        /// values. It also assigns its scalar parameters after the business objects instead of
        /// through _Attach.
        /// </summary>
        public static void CGRKadd()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            // Each login value is a local variable because clsLogin.Login takes all eight by ref,
            // and literals cannot be passed by ref. The ref also lets Login write new values back
            // into these locals.
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-12";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // Everything that touches the API is inside the else branch, so nothing further
            // happens unless Login returns true. On false, the only output is the text held in
            // ShareString.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                // The message prefix is followed by ShareString, which is read before the object
                // is released on the next line, because it cannot be read after that.
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                // FinalReleaseComObject sets the wrapper's COM reference count to zero in one
                // step. objLogin must not be used after this line, and the method ends here
                // because all remaining work sits in the else branch.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
            }
            else
            {
                //API 采购入库单
                //本次API标题：采购入库单
                //初始化
                U8EnvContext envObj = new U8EnvContext();
                envObj.U8Login = objLogin; //傳入Api登錄對象
                // The path string picks the server operation. The same broker pattern targets Add,
                // Audit, CancelAudit, Update and Load by changing only this text.
                U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Add");
                // The broker joins the operation address and the logged-in context. Every
                // parameter assignment, the Invoke, each result read and the final Release below
                // go through this one object.
                U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
                // sVouchType is "01", the same text the header repeats in cvouchtype below. Every
                // PuStoreIn broker in this class gets this value, except the Update broker in
                // LoadToUpdate, which gets no sVouchType.
                objBroker.AssignNormalValue("sVouchType", "01");
                //设置BO参数  DomHead:表头对象 
                BusinessObject DomHead1 = objBroker.GetBoParam("DomHead");
                // The row count is set before any cell is written, and only index 0 is filled
                // afterwards, so the header goes out as exactly one row.
                DomHead1.RowCount = 1;
                // id is written as an int here, as a string in Update, and as empty text in
                // CGRKadd1. The indexer accepts all three because its value type is object; the
                // API decides how to read it.
                DomHead1[0]["id"] = 1000154467;
                // bomfirst and bpufirst are passed as the strings "0", not as numbers or booleans.
                // All the methods that write them use the same form.
                DomHead1[0]["bomfirst"] = "0";
                DomHead1[0]["ccode"] = "11220300003";
                // Convert.ToDateTime parses this text with the current culture and yields a
                // DateTime at midnight. ddate, dmodifydate and dnmaketime all receive that same
                // value.
                DomHead1[0]["ddate"] = Convert.ToDateTime("2022-03-12 00:00:00.000");
                // iverifystate and iswfcontrolled are boxed ints, unlike the many string-valued
                // fields around them. CGRKadd1 writes them the same way, while Update leaves them
                // out.
                DomHead1[0]["iverifystate"] = 0;
                DomHead1[0]["iswfcontrolled"] = 0;
                DomHead1[0]["cvenabbname"] = "";
                DomHead1[0]["cbustype"] = "普通采购";
                DomHead1[0]["cmaker"] = "apiuser02";
                // Convert.ToDecimal keeps the four fractional digits of "1.0000", so the field
                // carries the decimal 1.0000m rather than a double. Load later reads the same
                // field back as a double.
                DomHead1[0]["iexchrate"] = Convert.ToDecimal("1.0000");
                DomHead1[0]["cexch_name"] = "人民币";
                // ufts goes in as the text "428.0728". Update sends a different text for the same
                // field, and CGRKadd1 sends an empty string.
                DomHead1[0]["ufts"] = "428.0728";
                DomHead1[0]["bpufirst"] = "0";
                // cvencode and cwhcode are two of the few header codes given a value. CGRKadd1
                // passes "100005" and "01" in the same places.
                DomHead1[0]["cvencode"] = "100763";
                DomHead1[0]["cvouchtype"] = "01";
                DomHead1[0]["cwhcode"] = "08";
                // brdflag is the int 1 in both Add methods; Update does not write it.
                DomHead1[0]["brdflag"] = 1;
                DomHead1[0]["csource"] = "采购到货单";
                // NULL here is a four-letter string, not a null reference. The API receives that
                // text, unlike the empty strings used for most of the later fields.
                DomHead1[0]["iflowid"] = "NULL";
                DomHead1[0]["cflowname"] = "NULL";
                // The text after the last '|' repeats this header's ccode, 11220300003. The body's
                // cbsysbarcode below is this same text with "|1" appended, matching the row's
                // irowno.
                DomHead1[0]["csysbarcode"] = "||st01|11220300003";
                DomHead1[0]["chinvsn"] = "NULL";
                // The modify person and both modify timestamps get values only in this Add call.
                // CGRKadd1 and Update pass empty strings for them.
                DomHead1[0]["cmodifyperson"] = "apiuser02";
                DomHead1[0]["dmodifydate"] = Convert.ToDateTime("2022-03-12 00:00:00.000");
                DomHead1[0]["dnmaketime"] = Convert.ToDateTime("2022-03-12 00:00:00.000");
                // From here on, each empty string is written explicitly rather than being left
                // unset. The header ends with cdefine15 after roughly ninety assignments.
                DomHead1[0]["dnmodifytime"] = "";
                DomHead1[0]["dnverifytime"] = "";
                DomHead1[0]["cwhname"] = "";
                DomHead1[0]["cordercode"] = "";
                DomHead1[0]["carvcode"] = "";
                DomHead1[0]["ireturncount"] = "";
                DomHead1[0]["cbuscode"] = "";
                DomHead1[0]["cdepname"] = "";
                DomHead1[0]["cpersonname"] = "";
                DomHead1[0]["darvdate"] = "";
                DomHead1[0]["cptname"] = "";
                DomHead1[0]["crdname"] = "";
                DomHead1[0]["dveridate"] = "";
                DomHead1[0]["cvenpuomprotocol"] = "";
                DomHead1[0]["cvenpuomprotocolname"] = "";
                DomHead1[0]["dcreditstart"] = "";
                DomHead1[0]["icreditperiod"] = "";
                DomHead1[0]["dgatheringdate"] = "";
                DomHead1[0]["bcredit"] = "";
                DomHead1[0]["cvenfullname"] = "";
                // cmemo carries a different text in CGRKadd, CGRKadd1, Update and LoadToUpdate, so
                // each call leaves its own memo on the voucher it touches.
                DomHead1[0]["cmemo"] = "zz111111";
                DomHead1[0]["chandler"] = "";
                DomHead1[0]["caccounter"] = "";
                DomHead1[0]["ipresent"] = "";
                DomHead1[0]["itaxrate"] = "";
                DomHead1[0]["isalebillid"] = "";
                DomHead1[0]["ipurorderid"] = "";
                DomHead1[0]["ipurarriveid"] = "";
                DomHead1[0]["iarriveid"] = "";
                DomHead1[0]["dchkdate"] = "";
                DomHead1[0]["iavaquantity"] = "";
                DomHead1[0]["iavanum"] = "";
                DomHead1[0]["ipresentnum"] = "";
                DomHead1[0]["gspcheck"] = "";
                DomHead1[0]["cchkperson"] = "";
                DomHead1[0]["cchkcode"] = "";
                DomHead1[0]["vt_id"] = "";
                DomHead1[0]["cdepcode"] = "";
                DomHead1[0]["cbillcode"] = "";
                // cptcode "01" and crdcode "101" are the only coded values in this stretch.
                // CGRKadd1 uses "03" and "108", while Update repeats these two.
                DomHead1[0]["cptcode"] = "01";
                DomHead1[0]["cpersoncode"] = "";
                DomHead1[0]["crdcode"] = "101";
                DomHead1[0]["isafesum"] = "";
                DomHead1[0]["ilowsum"] = "";
                DomHead1[0]["cdefine16"] = "";
                DomHead1[0]["itopsum"] = "";
                DomHead1[0]["iproorderid"] = "";
                DomHead1[0]["bisstqc"] = "";
                DomHead1[0]["cdefine1"] = "";
                DomHead1[0]["cdefine2"] = "";
                DomHead1[0]["cdefine3"] = "";
                DomHead1[0]["cdefine4"] = "";
                DomHead1[0]["idiscounttaxtype"] = "";
                DomHead1[0]["cdefine5"] = "";
                DomHead1[0]["cdefine6"] = "";
                DomHead1[0]["cdefine7"] = "";
                DomHead1[0]["cdefine8"] = "";
                DomHead1[0]["cdefine9"] = "";
                DomHead1[0]["cdefine10"] = "";
                DomHead1[0]["cdefine11"] = "";
                DomHead1[0]["cdefine12"] = "";
                DomHead1[0]["cdefine13"] = "";
                DomHead1[0]["cdefine14"] = "";
                DomHead1[0]["cdefine15"] = "";
                //API 采购入库+表体
                // 设置BO参数  domBody:表体对象
                BusinessObject domBody1 = objBroker.GetBoParam("domBody");
                // The body is sized to the one row filled below.
                domBody1.RowCount = 1;
                // The body row's id repeats the header id 1000154467; this shared number is the
                // only link between row and header that this code writes. autoid is a separate
                // number.
                domBody1[0]["autoid"] = 1001323700;
                domBody1[0]["id"] = 1000154467;
                // cinvcode and iquantity are the row's main item data. Update's body row writes
                // neither, and CGRKadd1 uses item 2001603644 with quantity 1.
                domBody1[0]["cinvcode"] = "3001010340";
                domBody1[0]["cinvm_unit"] = "NULL";
                // The quantity text has ten fractional digits, and Convert.ToDecimal keeps them,
                // giving 11.0000000000m. Load later converts this field to a double.
                domBody1[0]["iquantity"] = Convert.ToDecimal("11.0000000000");
                // editprop is "A" in both Add methods; Update's body row does not set editprop at
                // all.
                domBody1[0]["editprop"] = "A";
                // iMatSettleState is a boxed int 0, while the neighbouring fields below hold the
                // text NULL.
                domBody1[0]["iMatSettleState"] = 0;
                domBody1[0]["creworkmocode"] = "NULL";
                domBody1[0]["ireworkmodetailsid"] = "NULL";
                domBody1[0]["iproducttype"] = "NULL";
                domBody1[0]["cmaininvcode"] = "NULL";
                domBody1[0]["imainmodetailsid"] = "NULL";
                domBody1[0]["isharematerialfee"] = "NULL";
                domBody1[0]["cinvouchtype"] = "NULL";
                domBody1[0]["idebitids"] = "NULL";
                domBody1[0]["imergecheckautoid"] = "NULL";
                domBody1[0]["outcopiedquantity"] = "NULL";
                domBody1[0]["iOldPartId"] = "NULL";
                domBody1[0]["fOldQuantity"] = "NULL";
                // This is the header csysbarcode with "|1" added. That suffix agrees with the
                // irowno "1" a few lines down.
                domBody1[0]["cbsysbarcode"] = "||st01|11220300003|1";
                domBody1[0]["cbmemo"] = "666";
                domBody1[0]["iFaQty"] = "NULL";
                domBody1[0]["isTax"] = "NULL";
                // irowno is the string "1", not an int. It is the only row number, matching
                // RowCount 1.
                domBody1[0]["irowno"] = "1";
                domBody1[0]["cbinvsn"] = "NULL";
                domBody1[0]["strowguid"] = "NULL";
                domBody1[0]["cplanlotcode"] = "NULL";
                domBody1[0]["taskguid"] = "NULL";
                // bgift is the string "0", written in the same form as the header's bomfirst.
                domBody1[0]["bgift"] = "0";
                domBody1[0]["cinvaddcode"] = "";
                domBody1[0]["cinvname"] = "";
                domBody1[0]["cinvstd"] = "";
                domBody1[0]["cinva_unit"] = "";
                domBody1[0]["bservice"] = "";
                domBody1[0]["cinvccode"] = "";
                domBody1[0]["iinvexchrate"] = "";
                domBody1[0]["binvbatch"] = "";
                domBody1[0]["inum"] = "";
                domBody1[0]["cbatch"] = "";
                domBody1[0]["cfree1"] = "";
                domBody1[0]["cbatchproperty1"] = "";
                domBody1[0]["cbatchproperty2"] = "";
                domBody1[0]["cfree2"] = "";
                domBody1[0]["iaprice"] = "";
                domBody1[0]["ipunitcost"] = "";
                domBody1[0]["ipprice"] = "";
                domBody1[0]["dvdate"] = "";
                domBody1[0]["cvouchcode"] = "";
                domBody1[0]["iunitcost"] = "";
                // iflag is "1" in both Add methods but empty text in Update.
                domBody1[0]["iflag"] = "1";
                domBody1[0]["dsdate"] = "";
                domBody1[0]["itax"] = "";
                domBody1[0]["isnum"] = "";
                domBody1[0]["imoney"] = "";
                domBody1[0]["isoutquantity"] = "";
                domBody1[0]["isoutnum"] = "";
                domBody1[0]["ifnum"] = "";
                domBody1[0]["ifquantity"] = "";
                domBody1[0]["iprice"] = "";
                domBody1[0]["binvtype"] = "";
                // The body's custom fields start at cdefine22 and run to cdefine37. All are empty
                // strings in every method that writes them.
                domBody1[0]["cdefine22"] = "";
                domBody1[0]["cdefine23"] = "";
                domBody1[0]["cdefine24"] = "";
                domBody1[0]["cdefine25"] = "";
                domBody1[0]["cdefine26"] = "";
                domBody1[0]["cdefine27"] = "";
                domBody1[0]["isquantity"] = "";
                domBody1[0]["iposid"] = "";
                domBody1[0]["facost"] = "";
                domBody1[0]["citemcode"] = "";
                domBody1[0]["citem_class"] = "";
                domBody1[0]["cbatchproperty3"] = "";
                domBody1[0]["cfree3"] = "";
                domBody1[0]["cfree4"] = "";
                domBody1[0]["cbatchproperty4"] = "";
                domBody1[0]["cbatchproperty5"] = "";
                domBody1[0]["cfree5"] = "";
                domBody1[0]["cfree6"] = "";
                domBody1[0]["cbatchproperty6"] = "";
                domBody1[0]["cbatchproperty7"] = "";
                domBody1[0]["cfree7"] = "";
                domBody1[0]["cfree8"] = "";
                domBody1[0]["cbatchproperty8"] = "";
                domBody1[0]["cbatchproperty9"] = "";
                domBody1[0]["cfree9"] = "";
                domBody1[0]["cfree10"] = "";
                domBody1[0]["cbatchproperty10"] = "";
                domBody1[0]["cdefine28"] = "";
                domBody1[0]["cdefine29"] = "";
                domBody1[0]["cdefine30"] = "";
                domBody1[0]["cdefine31"] = "";
                domBody1[0]["cdefine32"] = "";
                domBody1[0]["cdefine33"] = "";
                domBody1[0]["cdefine34"] = "";
                domBody1[0]["cdefine35"] = "";
                domBody1[0]["cdefine36"] = "";
                domBody1[0]["cdefine37"] = "";
                // The cinvdefine fields are written in two groups, 4 to 16 here and 1 to 3 further
                // down. All of them are empty text.
                domBody1[0]["cinvdefine4"] = "";
                domBody1[0]["cinvdefine5"] = "";
                domBody1[0]["cinvdefine6"] = "";
                domBody1[0]["cinvdefine7"] = "";
                domBody1[0]["cinvdefine8"] = "";
                domBody1[0]["cinvdefine9"] = "";
                domBody1[0]["cinvdefine10"] = "";
                domBody1[0]["cinvdefine11"] = "";
                domBody1[0]["cinvdefine12"] = "";
                domBody1[0]["cinvdefine13"] = "";
                domBody1[0]["cinvdefine14"] = "";
                domBody1[0]["cinvdefine15"] = "";
                domBody1[0]["cinvdefine16"] = "";
                domBody1[0]["cbarcode"] = "";
                domBody1[0]["inquantity"] = "";
                domBody1[0]["innum"] = "";
                domBody1[0]["impoids"] = "";
                domBody1[0]["icheckids"] = "";
                domBody1[0]["iomodid"] = "";
                domBody1[0]["isodid"] = "";
                domBody1[0]["cbvencode"] = "";
                domBody1[0]["cvenname"] = "";
                domBody1[0]["imassdate"] = "";
                domBody1[0]["dmadedate"] = "";
                domBody1[0]["cassunit"] = "";
                domBody1[0]["iarrsid"] = "";
                domBody1[0]["corufts"] = "";
                domBody1[0]["cposname"] = "";
                domBody1[0]["cgspstate"] = "";
                domBody1[0]["scrapufts"] = "";
                domBody1[0]["icheckidbaks"] = "";
                domBody1[0]["irejectids"] = "";
                domBody1[0]["dcheckdate"] = "";
                domBody1[0]["dmsdate"] = "";
                domBody1[0]["cmassunit"] = "";
                domBody1[0]["ccheckcode"] = "";
                domBody1[0]["crejectcode"] = "";
                domBody1[0]["csocode"] = "";
                domBody1[0]["cvmivencode"] = "";
                domBody1[0]["cvmivenname"] = "";
                domBody1[0]["bvmiused"] = "";
                domBody1[0]["ivmisettlequantity"] = "";
                domBody1[0]["ivmisettlenum"] = "";
                domBody1[0]["cbarvcode"] = "";
                domBody1[0]["dbarvdate"] = "";
                domBody1[0]["cdemandmemo"] = "";
                domBody1[0]["iordertype"] = "";
                domBody1[0]["iorderdid"] = "";
                domBody1[0]["iordercode"] = "";
                domBody1[0]["iorderseq"] = "";
                domBody1[0]["iexpiratdatecalcu"] = "";
                domBody1[0]["cexpirationdate"] = "";
                domBody1[0]["dexpirationdate"] = "";
                domBody1[0]["cciqbookcode"] = "";
                domBody1[0]["ibondedsumqty"] = "";
                domBody1[0]["iimosid"] = "";
                domBody1[0]["iimbsid"] = "";
                domBody1[0]["ccheckpersonname"] = "";
                domBody1[0]["ccheckpersoncode"] = "";
                domBody1[0]["cpoid"] = "";
                domBody1[0]["strcontractid"] = "";
                domBody1[0]["strcode"] = "";
                domBody1[0]["cveninvcode"] = "";
                domBody1[0]["cveninvname"] = "";
                domBody1[0]["isotype"] = "";
                domBody1[0]["isumbillquantity"] = "";
                domBody1[0]["cbaccounter"] = "";
                domBody1[0]["bcosting"] = "";
                domBody1[0]["impcost"] = "";
                domBody1[0]["ioritaxcost"] = "";
                domBody1[0]["ioricost"] = "";
                domBody1[0]["iorimoney"] = "";
                domBody1[0]["ioritaxprice"] = "";
                domBody1[0]["iorisum"] = "";
                domBody1[0]["itaxrate"] = "";
                domBody1[0]["itaxprice"] = "";
                domBody1[0]["isum"] = "";
                domBody1[0]["btaxcost"] = "";
                domBody1[0]["imaterialfee"] = "";
                domBody1[0]["iprocesscost"] = "";
                domBody1[0]["iprocessfee"] = "";
                domBody1[0]["ismaterialfee"] = "";
                domBody1[0]["isprocessfee"] = "";
                domBody1[0]["isoseq"] = "";
                domBody1[0]["cinvdefine1"] = "";
                domBody1[0]["cinvdefine2"] = "";
                domBody1[0]["cinvdefine3"] = "";
                domBody1[0]["creplaceitem"] = "";
                domBody1[0]["cposition"] = "";
                domBody1[0]["itrids"] = "";
                domBody1[0]["cname"] = "";
                domBody1[0]["citemcname"] = "";
                domBody1[0]["cinvouchcode"] = "";
                // This is the last body field written; the row holds about 190 assignments in all,
                // most of them empty strings.
                domBody1[0]["iinvsncount"] = "";

                // Here the scalar parameters follow the business objects, while CGRKadd1 sets them
                // through _Attach first. Either way, everything is assigned before Invoke.
                // domPosition is null here and empty text in Update.
                objBroker.AssignNormalValue("domPosition", null);
                // cnnFrom receives a new ADODB.Connection that has never been opened. CGRKadd1,
                // Audit, Update and LoadToUpdate pass null instead, and CancelAudit also passes a
                // new Connection.
                objBroker.AssignNormalValue("cnnFrom", new ADODB.Connection());
                // VouchId goes in as null. After a successful Invoke, the method asks the broker
                // for a VouchId result by the same name.
                objBroker.AssignNormalValue("VouchId", null);
                // domMsg gets a new, empty MSXML2 DOMDocument for this single call; each method
                // creates its own.
                objBroker.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
                // bCheck, bBeforCheckStock, bIsRedVouch and bReMote are all false. _Attach uses
                // the same four, while Update drops bReMote and adds bUpdateNeedEas.
                objBroker.AssignNormalValue("bCheck", false);
                objBroker.AssignNormalValue("bBeforCheckStock", false);
                objBroker.AssignNormalValue("bIsRedVouch", false);
                // sAddedState is null here, whereas _Attach, Update and LoadToUpdate pass empty
                // text.
                objBroker.AssignNormalValue("sAddedState", null);
                objBroker.AssignNormalValue("bReMote", false);

                // Invoke reports failure by returning false rather than by throwing. The details
                // are then fetched from the broker with GetException and GetExceptionString.
                if (!objBroker.Invoke())
                {
                    // A null exception skips all printing, but the broker is still released below,
                    // so a failed Invoke can end without any output.
                    System.Exception ex = objBroker.GetException();
                    if (ex != null)
                    {
                        // The type tests run in order. An exception that is neither type prints no
                        // typed message here but still reaches GetExceptionString below.
                        if (ex is MomSysException)
                        {
                            // as cannot give null here because the is test just succeeded. The
                            // message is printed after a system-error prefix.
                            MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex is MomBizException)
                        {
                            // The business-exception branch mirrors the system one; only the
                            // printed prefix differs.
                            MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);
                        }
                        // GetExceptionString is read for every non-null exception, whatever its
                        // type. It adds a third line only when its text is non-empty.
                        string skMessage = objBroker.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // This Release sits outside the null check, so the broker is freed on every
                    // failed Invoke.
                    objBroker.Release();
                }
                else
                {
                    // Convert.ToBoolean turns the return object into a bool, and a null return
                    // becomes false.
                    bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker.GetResult("errMsg") as String;
                    // as String gives null for a non-string result, and concatenation treats null
                    // as empty. In that case the line prints only True or False.
                    System.Console.WriteLine(bRetVal.ToString() + errMsg);
                    // 接收返回结果： VouchId;
                    String VouchId = objBroker.GetResult("VouchId") as String;
                    // Both results are taken from the broker before this Release, which is the
                    // final call on the success path.
                    objBroker.Release();
                }
            }
        }

        /// <summary>
        /// Adds a voucher with ccode WGRKD2203080001 and one row of item 2001603644, quantity 1.
        /// Its id, autoid and ufts fields are empty text. All its scalar parameters come from
        /// _Attach, which also seeds errMsg and passes null for cnnFrom.
        /// </summary>
        public static void CGRKadd1()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            // Same account literals as the other inline logins. Only the DealDate text differs
            // between methods.
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-16";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // Same gate as in CGRKadd: the broker is built only when Login returns true, and the
            // false path prints ShareString and releases the login object.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
            }
            else
            {
                //API 采购入库单
                //本次API标题：采购入库单
                //初始化
                U8EnvContext envObj = new U8EnvContext();
                envObj.U8Login = objLogin; //傳入Api登錄對象
                // Same Add address as CGRKadd. The difference between the two methods lies
                // entirely in the values passed.
                U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Add");
                U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
                // _Attach runs before any business object is filled and sets sVouchType among its
                // eleven values. That is why this method has no separate sVouchType assignment and
                // no AssignNormalValue call after the rows.
                _Attach(ref objBroker);
                //设置BO参数  DomHead:表头对象 
                BusinessObject DomHead1 = objBroker.GetBoParam("DomHead");
                // One header row again; row 0 is the only one written.
                DomHead1.RowCount = 1;
                // The header id is empty text here, not a number. The body row's id and autoid
                // below are empty as well.
                DomHead1[0]["id"] = "";
                DomHead1[0]["bomfirst"] = "0";
                // This ccode is a different text from the one Update and Load use.
                DomHead1[0]["ccode"] = "WGRKD2203080001";
                // ddate is parsed from a date text that differs from the DealDate passed to Login
                // above. The time part is midnight.
                DomHead1[0]["ddate"] = Convert.ToDateTime("2022-04-01 00:00:00.000");
                DomHead1[0]["iverifystate"] = 0;
                DomHead1[0]["iswfcontrolled"] = 0;
                DomHead1[0]["cvenabbname"] = "";
                DomHead1[0]["cbustype"] = "普通采购";
                // cmaker differs from the login account name used above; both are plain text
                // passed as given.
                DomHead1[0]["cmaker"] = "apiuser03";
                DomHead1[0]["iexchrate"] = Convert.ToDecimal("1.0000");
                DomHead1[0]["cexch_name"] = "人民币";
                // ufts is empty text here, while CGRKadd and Update pass non-empty numeric text.
                DomHead1[0]["ufts"] = "";
                DomHead1[0]["bpufirst"] = "0";
                // cvencode "100005" and cwhcode "01" replace CGRKadd's "100763" and "08".
                DomHead1[0]["cvencode"] = "100005";
                DomHead1[0]["cvouchtype"] = "01";
                DomHead1[0]["cwhcode"] = "01";
                DomHead1[0]["brdflag"] = 1;
                DomHead1[0]["csource"] = "采购到货单";
                DomHead1[0]["iflowid"] = "NULL";
                DomHead1[0]["cflowname"] = "NULL";
                DomHead1[0]["csysbarcode"] = "||st01|11220300005";
                DomHead1[0]["chinvsn"] = "NULL";
                // cmodifyperson, dmodifydate and dnmaketime are empty strings here, whereas
                // CGRKadd filled them with a name and DateTime values.
                DomHead1[0]["cmodifyperson"] = "";
                DomHead1[0]["dmodifydate"] = "";
                DomHead1[0]["dnmaketime"] = "";
                DomHead1[0]["dnmodifytime"] = "";
                DomHead1[0]["dnverifytime"] = "";
                DomHead1[0]["cwhname"] = "";
                DomHead1[0]["cordercode"] = "";
                DomHead1[0]["carvcode"] = "";
                DomHead1[0]["ireturncount"] = "";
                DomHead1[0]["cbuscode"] = "";
                DomHead1[0]["cdepname"] = "";
                DomHead1[0]["cpersonname"] = "";
                DomHead1[0]["darvdate"] = "";
                DomHead1[0]["cptname"] = "";
                DomHead1[0]["crdname"] = "";
                DomHead1[0]["dveridate"] = "";
                DomHead1[0]["cvenpuomprotocol"] = "";
                DomHead1[0]["cvenpuomprotocolname"] = "";
                DomHead1[0]["dcreditstart"] = "";
                DomHead1[0]["icreditperiod"] = "";
                DomHead1[0]["dgatheringdate"] = "";
                DomHead1[0]["bcredit"] = "";
                DomHead1[0]["cvenfullname"] = "";
                // cmemo carries this method's own text, separate from the CGRKadd and Update
                // memos.
                DomHead1[0]["cmemo"] = "zz333333333333";
                DomHead1[0]["chandler"] = "";
                DomHead1[0]["caccounter"] = "";
                DomHead1[0]["ipresent"] = "";
                DomHead1[0]["itaxrate"] = "";
                DomHead1[0]["isalebillid"] = "";
                DomHead1[0]["ipurorderid"] = "";
                DomHead1[0]["ipurarriveid"] = "";
                DomHead1[0]["iarriveid"] = "";
                DomHead1[0]["dchkdate"] = "";
                DomHead1[0]["iavaquantity"] = "";
                DomHead1[0]["iavanum"] = "";
                DomHead1[0]["ipresentnum"] = "";
                DomHead1[0]["gspcheck"] = "";
                DomHead1[0]["cchkperson"] = "";
                DomHead1[0]["cchkcode"] = "";
                DomHead1[0]["vt_id"] = "";
                DomHead1[0]["cdepcode"] = "";
                DomHead1[0]["cbillcode"] = "";
                // cptcode "03" and crdcode "108" differ from the "01" and "101" that CGRKadd and
                // Update pass.
                DomHead1[0]["cptcode"] = "03";
                DomHead1[0]["cpersoncode"] = "";
                DomHead1[0]["crdcode"] = "108";
                DomHead1[0]["isafesum"] = "";
                DomHead1[0]["ilowsum"] = "";
                DomHead1[0]["cdefine16"] = "";
                DomHead1[0]["itopsum"] = "";
                DomHead1[0]["iproorderid"] = "";
                DomHead1[0]["bisstqc"] = "";
                DomHead1[0]["cdefine1"] = "";
                DomHead1[0]["cdefine2"] = "";
                DomHead1[0]["cdefine3"] = "";
                DomHead1[0]["cdefine4"] = "";
                DomHead1[0]["idiscounttaxtype"] = "";
                DomHead1[0]["cdefine5"] = "";
                DomHead1[0]["cdefine6"] = "";
                DomHead1[0]["cdefine7"] = "";
                DomHead1[0]["cdefine8"] = "";
                DomHead1[0]["cdefine9"] = "";
                DomHead1[0]["cdefine10"] = "";
                DomHead1[0]["cdefine11"] = "";
                DomHead1[0]["cdefine12"] = "";
                DomHead1[0]["cdefine13"] = "";
                DomHead1[0]["cdefine14"] = "";
                DomHead1[0]["cdefine15"] = "";
                //API 采购入库+表体
                // 设置BO参数  domBody:表体对象
                BusinessObject domBody1 = objBroker.GetBoParam("domBody");
                // As in CGRKadd, one body row is declared and written.
                domBody1.RowCount = 1;
                // autoid and id are empty strings here, matching the empty header id above.
                domBody1[0]["autoid"] = "";
                domBody1[0]["id"] = "";
                domBody1[0]["cinvcode"] = "2001603644";
                domBody1[0]["cinvm_unit"] = "NULL";
                // Convert.ToDecimal gives 1.0000000000m from this text, with all ten fractional
                // digits kept.
                domBody1[0]["iquantity"] = Convert.ToDecimal("1.0000000000");
                // editprop "A" and iMatSettleState 0 match CGRKadd's body row.
                domBody1[0]["editprop"] = "A";
                domBody1[0]["iMatSettleState"] = 0;
                domBody1[0]["creworkmocode"] = "NULL";
                domBody1[0]["ireworkmodetailsid"] = "NULL";
                domBody1[0]["iproducttype"] = "NULL";
                domBody1[0]["cmaininvcode"] = "NULL";
                domBody1[0]["imainmodetailsid"] = "NULL";
                domBody1[0]["isharematerialfee"] = "NULL";
                domBody1[0]["cinvouchtype"] = "NULL";
                domBody1[0]["idebitids"] = "NULL";
                domBody1[0]["imergecheckautoid"] = "NULL";
                domBody1[0]["outcopiedquantity"] = "NULL";
                domBody1[0]["iOldPartId"] = "NULL";
                domBody1[0]["fOldQuantity"] = "NULL";
                domBody1[0]["cbsysbarcode"] = "||st01|11220300005|1";
                domBody1[0]["cbmemo"] = "7777";
                domBody1[0]["iFaQty"] = "NULL";
                domBody1[0]["isTax"] = "NULL";
                // irowno "1" is the only row number, matching RowCount 1.
                domBody1[0]["irowno"] = "1";
                domBody1[0]["cbinvsn"] = "NULL";
                domBody1[0]["strowguid"] = "NULL";
                domBody1[0]["cplanlotcode"] = "NULL";
                domBody1[0]["taskguid"] = "NULL";
                // bgift "0" and the later iflag "1" are the only non-empty flag texts in this row
                // apart from editprop.
                domBody1[0]["bgift"] = "0";
                domBody1[0]["cinvaddcode"] = "";
                domBody1[0]["cinvname"] = "";
                domBody1[0]["cinvstd"] = "";
                domBody1[0]["cinva_unit"] = "";
                domBody1[0]["bservice"] = "";
                domBody1[0]["cinvccode"] = "";
                domBody1[0]["iinvexchrate"] = "";
                domBody1[0]["binvbatch"] = "";
                domBody1[0]["inum"] = "";
                domBody1[0]["cbatch"] = "";
                domBody1[0]["cfree1"] = "";
                domBody1[0]["cbatchproperty1"] = "";
                domBody1[0]["cbatchproperty2"] = "";
                domBody1[0]["cfree2"] = "";
                domBody1[0]["iaprice"] = "";
                domBody1[0]["ipunitcost"] = "";
                domBody1[0]["ipprice"] = "";
                domBody1[0]["dvdate"] = "";
                domBody1[0]["cvouchcode"] = "";
                domBody1[0]["iunitcost"] = "";
                domBody1[0]["iflag"] = "1";
                domBody1[0]["dsdate"] = "";
                domBody1[0]["itax"] = "";
                domBody1[0]["isnum"] = "";
                domBody1[0]["imoney"] = "";
                domBody1[0]["isoutquantity"] = "";
                domBody1[0]["isoutnum"] = "";
                domBody1[0]["ifnum"] = "";
                domBody1[0]["ifquantity"] = "";
                domBody1[0]["iprice"] = "";
                domBody1[0]["binvtype"] = "";
                domBody1[0]["cdefine22"] = "";
                domBody1[0]["cdefine23"] = "";
                domBody1[0]["cdefine24"] = "";
                domBody1[0]["cdefine25"] = "";
                domBody1[0]["cdefine26"] = "";
                domBody1[0]["cdefine27"] = "";
                domBody1[0]["isquantity"] = "";
                domBody1[0]["iposid"] = "";
                domBody1[0]["facost"] = "";
                domBody1[0]["citemcode"] = "";
                domBody1[0]["citem_class"] = "";
                domBody1[0]["cbatchproperty3"] = "";
                domBody1[0]["cfree3"] = "";
                domBody1[0]["cfree4"] = "";
                domBody1[0]["cbatchproperty4"] = "";
                domBody1[0]["cbatchproperty5"] = "";
                domBody1[0]["cfree5"] = "";
                domBody1[0]["cfree6"] = "";
                domBody1[0]["cbatchproperty6"] = "";
                domBody1[0]["cbatchproperty7"] = "";
                domBody1[0]["cfree7"] = "";
                domBody1[0]["cfree8"] = "";
                domBody1[0]["cbatchproperty8"] = "";
                domBody1[0]["cbatchproperty9"] = "";
                domBody1[0]["cfree9"] = "";
                domBody1[0]["cfree10"] = "";
                domBody1[0]["cbatchproperty10"] = "";
                domBody1[0]["cdefine28"] = "";
                domBody1[0]["cdefine29"] = "";
                domBody1[0]["cdefine30"] = "";
                domBody1[0]["cdefine31"] = "";
                domBody1[0]["cdefine32"] = "";
                domBody1[0]["cdefine33"] = "";
                domBody1[0]["cdefine34"] = "";
                domBody1[0]["cdefine35"] = "";
                domBody1[0]["cdefine36"] = "";
                domBody1[0]["cdefine37"] = "";
                domBody1[0]["cinvdefine4"] = "";
                domBody1[0]["cinvdefine5"] = "";
                domBody1[0]["cinvdefine6"] = "";
                domBody1[0]["cinvdefine7"] = "";
                domBody1[0]["cinvdefine8"] = "";
                domBody1[0]["cinvdefine9"] = "";
                domBody1[0]["cinvdefine10"] = "";
                domBody1[0]["cinvdefine11"] = "";
                domBody1[0]["cinvdefine12"] = "";
                domBody1[0]["cinvdefine13"] = "";
                domBody1[0]["cinvdefine14"] = "";
                domBody1[0]["cinvdefine15"] = "";
                domBody1[0]["cinvdefine16"] = "";
                domBody1[0]["cbarcode"] = "";
                domBody1[0]["inquantity"] = "";
                domBody1[0]["innum"] = "";
                domBody1[0]["impoids"] = "";
                domBody1[0]["icheckids"] = "";
                domBody1[0]["iomodid"] = "";
                domBody1[0]["isodid"] = "";
                domBody1[0]["cbvencode"] = "";
                domBody1[0]["cvenname"] = "";
                domBody1[0]["imassdate"] = "";
                domBody1[0]["dmadedate"] = "";
                domBody1[0]["cassunit"] = "";
                domBody1[0]["iarrsid"] = "";
                domBody1[0]["corufts"] = "";
                domBody1[0]["cposname"] = "";
                domBody1[0]["cgspstate"] = "";
                domBody1[0]["scrapufts"] = "";
                domBody1[0]["icheckidbaks"] = "";
                domBody1[0]["irejectids"] = "";
                domBody1[0]["dcheckdate"] = "";
                domBody1[0]["dmsdate"] = "";
                domBody1[0]["cmassunit"] = "";
                domBody1[0]["ccheckcode"] = "";
                domBody1[0]["crejectcode"] = "";
                domBody1[0]["csocode"] = "";
                domBody1[0]["cvmivencode"] = "";
                domBody1[0]["cvmivenname"] = "";
                domBody1[0]["bvmiused"] = "";
                domBody1[0]["ivmisettlequantity"] = "";
                domBody1[0]["ivmisettlenum"] = "";
                domBody1[0]["cbarvcode"] = "";
                domBody1[0]["dbarvdate"] = "";
                domBody1[0]["cdemandmemo"] = "";
                domBody1[0]["iordertype"] = "";
                domBody1[0]["iorderdid"] = "";
                domBody1[0]["iordercode"] = "";
                domBody1[0]["iorderseq"] = "";
                domBody1[0]["iexpiratdatecalcu"] = "";
                domBody1[0]["cexpirationdate"] = "";
                domBody1[0]["dexpirationdate"] = "";
                domBody1[0]["cciqbookcode"] = "";
                domBody1[0]["ibondedsumqty"] = "";
                domBody1[0]["iimosid"] = "";
                domBody1[0]["iimbsid"] = "";
                domBody1[0]["ccheckpersonname"] = "";
                domBody1[0]["ccheckpersoncode"] = "";
                domBody1[0]["cpoid"] = "";
                domBody1[0]["strcontractid"] = "";
                domBody1[0]["strcode"] = "";
                domBody1[0]["cveninvcode"] = "";
                domBody1[0]["cveninvname"] = "";
                domBody1[0]["isotype"] = "";
                domBody1[0]["isumbillquantity"] = "";
                domBody1[0]["cbaccounter"] = "";
                domBody1[0]["bcosting"] = "";
                domBody1[0]["impcost"] = "";
                domBody1[0]["ioritaxcost"] = "";
                domBody1[0]["ioricost"] = "";
                domBody1[0]["iorimoney"] = "";
                domBody1[0]["ioritaxprice"] = "";
                domBody1[0]["iorisum"] = "";
                domBody1[0]["itaxrate"] = "";
                domBody1[0]["itaxprice"] = "";
                domBody1[0]["isum"] = "";
                domBody1[0]["btaxcost"] = "";
                domBody1[0]["imaterialfee"] = "";
                domBody1[0]["iprocesscost"] = "";
                domBody1[0]["iprocessfee"] = "";
                domBody1[0]["ismaterialfee"] = "";
                domBody1[0]["isprocessfee"] = "";
                domBody1[0]["isoseq"] = "";
                domBody1[0]["cinvdefine1"] = "";
                domBody1[0]["cinvdefine2"] = "";
                domBody1[0]["cinvdefine3"] = "";
                domBody1[0]["creplaceitem"] = "";
                domBody1[0]["cposition"] = "";
                domBody1[0]["itrids"] = "";
                domBody1[0]["cname"] = "";
                domBody1[0]["citemcname"] = "";
                domBody1[0]["cinvouchcode"] = "";
                domBody1[0]["iinvsncount"] = "";
                // No AssignNormalValue follows the row data because _Attach already supplied every
                // scalar parameter before the business objects were filled.
                if (!objBroker.Invoke())
                {
                    // Failure handling follows the same path as in CGRKadd: exception type chooses
                    // the prefix, and GetExceptionString adds detail when it has any.
                    System.Exception ex = objBroker.GetException();
                    if (ex != null)
                    {

                        if (ex is MomSysException)
                        {
                            MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex is MomBizException)
                        {
                            MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);

                        }
                        string skMessage = objBroker.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // The broker is released on the failure path whether or not GetException
                    // returned an object.
                    objBroker.Release();
                }
                else
                {
                    // Convert.ToBoolean maps a null return to false.
                    bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker.GetResult("errMsg") as String;
                    // A null errMsg prints as nothing after the bool text.
                    System.Console.WriteLine(bRetVal.ToString() + errMsg);
                    // 接收返回结果： VouchId;
                    String VouchId = objBroker.GetResult("VouchId") as String;
                    // VouchId is read just before Release, the last broker call on this path.
                    objBroker.Release();
                }
            }
        }


        /// <summary>
        /// Audits the voucher whose VouchId is "1000154464". It fills no business objects, only
        /// scalar parameters, and passes TimeStamp as empty text and MakeWheres and oGenVouchIds as
        /// null.
        /// </summary>
        public static void Audit()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-17";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // Same login gate as the Add methods. The Audit broker is created only inside the else
            // branch.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
            }
            else
            {
                //API 采购入库审核
                //本次API标题：采购入库审核
                //初始化
                U8EnvContext envObj = new U8EnvContext();
                envObj.U8Login = objLogin; //傳入Api登錄對象
                // Only the path differs from Add. The scalar parameters below differ as well, and
                // no DomHead or domBody is set.
                U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Audit");
                U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
                //上述环境变量被API使用时，将进一步初始化一个DBOMain对象，并进入U8系统；
                objBroker.AssignNormalValue("sVouchType", "01");
                // VouchId is passed as text here, while CGRKadd passed null. "1000154464" is a
                // different number from the id that CancelAudit, Update and LoadToUpdate use.
                objBroker.AssignNormalValue("VouchId", "1000154464");
                // cnnFrom is null here; CancelAudit passes a new Connection for the same
                // parameter.
                objBroker.AssignNormalValue("cnnFrom", null);
                // TimeStamp is empty text. Audit and CancelAudit are the only methods that pass
                // it.
                objBroker.AssignNormalValue("TimeStamp", "");
                // domMsg gets a new DOMDocument, as in every method that passes it.
                objBroker.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
                objBroker.AssignNormalValue("bCheck", false);
                objBroker.AssignNormalValue("bBeforCheckStock", false);
                // bList false appears only in the audit and cancel-audit calls.
                objBroker.AssignNormalValue("bList", false);
                // MakeWheres, sWebXml and oGenVouchIds are passed only by Audit. MakeWheres and
                // oGenVouchIds are null, and sWebXml is empty text.
                objBroker.AssignNormalValue("MakeWheres", null);
                objBroker.AssignNormalValue("sWebXml", "");
                objBroker.AssignNormalValue("oGenVouchIds", null);
                // Invoke decides the branch; failure details are fetched from the broker rather
                // than caught.
                if (!objBroker.Invoke())
                {
                    System.Exception ex = objBroker.GetException();
                    if (ex != null)
                    {
                        if (ex is MomSysException)
                        {
                            MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex is MomBizException)
                        {
                            MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);
                        }
                        string skMessage = objBroker.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // The failure path ends with Release even when no exception object was
                    // available.
                    objBroker.Release();
                }
                else
                {
                    // Only errMsg is read after success; this call asks for no VouchId result.
                    bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker.GetResult("errMsg") as String;
                    // The bool text and errMsg are printed together, with nothing between them.
                    System.Console.WriteLine(bRetVal.ToString() + errMsg);
                    objBroker.Release();
                }
            }
        }

        /// <summary>
        /// Cancels the audit of VouchId "1000154484", the same id that Update and LoadToUpdate put
        /// in their header. It passes the parameters Audit passes, minus MakeWheres, sWebXml and
        /// oGenVouchIds, and uses a new ADODB Connection for cnnFrom instead of null.
        /// </summary>
        public static void CancelAudit()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-17";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // Same login gate as the other inline-login methods.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
            }
            else
            {
                //API 采购入库弃审
                //本次API标题：采购入库弃审
                //初始化
                U8EnvContext envObj = new U8EnvContext();
                envObj.U8Login = objLogin; //傳入Api登錄對象
                // The CancelAudit path is the only thing that selects the reversing operation; the
                // parameters resemble Audit's.
                U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/CancelAudit");
                U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
                //上述环境变量被API使用时，将进一步初始化一个DBOMain对象，并进入U8系统；
                objBroker.AssignNormalValue("sVouchType", "01");
                // VouchId is the text "1000154484", which equals the header id written by Update
                // and used as the filter in LoadToUpdate.
                objBroker.AssignNormalValue("VouchId", "1000154484");
                // Connection resolves to ADODB.Connection through the using directive, the same
                // type CGRKadd creates by its full name. The new object is never opened here.
                objBroker.AssignNormalValue("cnnFrom", new Connection());
                // TimeStamp is empty text, as in Audit.
                objBroker.AssignNormalValue("TimeStamp", "");
                objBroker.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
                objBroker.AssignNormalValue("bCheck", false);
                objBroker.AssignNormalValue("bBeforCheckStock", false);
                // bList false is the last parameter, since CancelAudit passes none of Audit's
                // three extra parameters.
                objBroker.AssignNormalValue("bList", false);
                // The branch structure after Invoke matches Audit's.
                if (!objBroker.Invoke())
                {
                    System.Exception ex = objBroker.GetException();
                    if (ex != null)
                    {
                        if (ex is MomSysException)
                        {
                            MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex is MomBizException)
                        {
                            MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);
                        }
                        string skMessage = objBroker.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // The broker is released on failure after any exception text has been printed.
                    objBroker.Release();
                }
                else
                {
                    // A null return value becomes false through Convert.ToBoolean.
                    bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker.GetResult("errMsg") as String;
                    // Prints the bool text followed by errMsg, which shows as nothing if it is
                    // null.
                    System.Console.WriteLine(bRetVal.ToString() + errMsg);
                    objBroker.Release();
                }
            }
        }

        /// <summary>
        /// Updates the voucher with header id "1000154484" and ccode WGRKD2203170001 using a
        /// partial header without ddate, cvencode, cwhcode or cmaker. Its body row is keyed by
        /// autoid "1001323717" and carries no cinvcode or iquantity, only cposition "01000A001".
        /// Compared with the Add calls, it adds bUpdateNeedEas true and leaves out bReMote and
        /// VouchId.
        /// </summary>
        public static void Update()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-17";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // Same login gate; the Update broker exists only after Login returns true.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
            }
            else
            {
                //API 采购入库
                //本次API标题：采购入库
                //初始化
                U8EnvContext envObj = new U8EnvContext();
                envObj.U8Login = objLogin; //傳入Api登錄對象
                // The Update path is used here and again by the second broker in LoadToUpdate.
                U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Update");
                U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
                //上述环境变量被API使用时，将进一步初始化一个DBOMain对象，并进入U8系统；
                objBroker.AssignNormalValue("sVouchType", "01");
                //设置BO参数  DomHead:表头对象 
                BusinessObject DomHead1 = objBroker.GetBoParam("DomHead");
                // A single header row is sent, as in the Add methods.
                DomHead1.RowCount = 1;
                // id is a string here, while CGRKadd and LoadToUpdate write the same field as an
                // int.
                DomHead1[0]["id"] = "1000154484";
                DomHead1[0]["bomfirst"] = "0";
                // This ccode is the text Load filters on through its sWhere.
                DomHead1[0]["ccode"] = "WGRKD2203170001";
                // ufts is sent as the text "18603.9747", a different value from CGRKadd's.
                DomHead1[0]["ufts"] = "18603.9747";
                // The header fields from cmodifyperson to cdefine15 are written with the same
                // names and order as in the Add methods. Most are empty, with cmemo, cptcode and
                // crdcode as the exceptions.
                DomHead1[0]["cmodifyperson"] = "";
                DomHead1[0]["dmodifydate"] = "";
                DomHead1[0]["dnmaketime"] = "";
                DomHead1[0]["dnmodifytime"] = "";
                DomHead1[0]["dnverifytime"] = "";
                DomHead1[0]["cwhname"] = "";
                DomHead1[0]["cordercode"] = "";
                DomHead1[0]["carvcode"] = "";
                DomHead1[0]["ireturncount"] = "";
                DomHead1[0]["cbuscode"] = "";
                DomHead1[0]["cdepname"] = "";
                DomHead1[0]["cpersonname"] = "";
                DomHead1[0]["darvdate"] = "";
                DomHead1[0]["cptname"] = "";
                DomHead1[0]["crdname"] = "";
                DomHead1[0]["dveridate"] = "";
                DomHead1[0]["cvenpuomprotocol"] = "";
                DomHead1[0]["cvenpuomprotocolname"] = "";
                DomHead1[0]["dcreditstart"] = "";
                DomHead1[0]["icreditperiod"] = "";
                DomHead1[0]["dgatheringdate"] = "";
                DomHead1[0]["bcredit"] = "";
                DomHead1[0]["cvenfullname"] = "";
                // cmemo carries this method's own text. LoadToUpdate writes yet another text to
                // the same field.
                DomHead1[0]["cmemo"] = "WOSHI UPDATE";
                DomHead1[0]["chandler"] = "";
                DomHead1[0]["caccounter"] = "";
                DomHead1[0]["ipresent"] = "";
                DomHead1[0]["itaxrate"] = "";
                DomHead1[0]["isalebillid"] = "";
                DomHead1[0]["ipurorderid"] = "";
                DomHead1[0]["ipurarriveid"] = "";
                DomHead1[0]["iarriveid"] = "";
                DomHead1[0]["dchkdate"] = "";
                DomHead1[0]["iavaquantity"] = "";
                DomHead1[0]["iavanum"] = "";
                DomHead1[0]["ipresentnum"] = "";
                DomHead1[0]["gspcheck"] = "";
                DomHead1[0]["cchkperson"] = "";
                DomHead1[0]["cchkcode"] = "";
                DomHead1[0]["vt_id"] = "";
                DomHead1[0]["cdepcode"] = "";
                DomHead1[0]["cbillcode"] = "";
                // cptcode "01" and crdcode "101" are the same values that CGRKadd sends.
                DomHead1[0]["cptcode"] = "01";
                DomHead1[0]["cpersoncode"] = "";
                DomHead1[0]["crdcode"] = "101";
                DomHead1[0]["isafesum"] = "";
                DomHead1[0]["ilowsum"] = "";
                DomHead1[0]["cdefine16"] = "";
                DomHead1[0]["itopsum"] = "";
                DomHead1[0]["iproorderid"] = "";
                DomHead1[0]["bisstqc"] = "";
                DomHead1[0]["cdefine1"] = "";
                DomHead1[0]["cdefine2"] = "";
                DomHead1[0]["cdefine3"] = "";
                DomHead1[0]["cdefine4"] = "";
                DomHead1[0]["idiscounttaxtype"] = "";
                DomHead1[0]["cdefine5"] = "";
                DomHead1[0]["cdefine6"] = "";
                DomHead1[0]["cdefine7"] = "";
                DomHead1[0]["cdefine8"] = "";
                DomHead1[0]["cdefine9"] = "";
                DomHead1[0]["cdefine10"] = "";
                DomHead1[0]["cdefine11"] = "";
                DomHead1[0]["cdefine12"] = "";
                DomHead1[0]["cdefine13"] = "";
                DomHead1[0]["cdefine14"] = "";
                DomHead1[0]["cdefine15"] = "";
                //API 采购入库+表体
                // 设置BO参数  domBody:表体对象
                BusinessObject domBody1 = objBroker.GetBoParam("domBody");
                // One body row is declared and then filled at index 0 only.
                domBody1.RowCount = 1;
                // autoid and id are strings here, while CGRKadd wrote numbers. id repeats the
                // header id "1000154484".
                domBody1[0]["autoid"] = "1001323717";
                domBody1[0]["id"] = "1000154484";
                domBody1[0]["cinvaddcode"] = "";
                domBody1[0]["cinvname"] = "";
                domBody1[0]["cinvstd"] = "";
                domBody1[0]["cinva_unit"] = "";
                domBody1[0]["bservice"] = "";
                domBody1[0]["cinvccode"] = "";
                domBody1[0]["iinvexchrate"] = "";
                domBody1[0]["binvbatch"] = "";
                domBody1[0]["inum"] = "";
                domBody1[0]["cbatch"] = "";
                domBody1[0]["cfree1"] = "";
                domBody1[0]["cbatchproperty1"] = "";
                domBody1[0]["cbatchproperty2"] = "";
                domBody1[0]["cfree2"] = "";
                domBody1[0]["iaprice"] = "";
                domBody1[0]["ipunitcost"] = "";
                domBody1[0]["ipprice"] = "";
                domBody1[0]["dvdate"] = "";
                domBody1[0]["cvouchcode"] = "";
                domBody1[0]["iunitcost"] = "";
                // iflag is empty text here, while both Add methods passed "1".
                domBody1[0]["iflag"] = "";
                domBody1[0]["dsdate"] = "";
                domBody1[0]["itax"] = "";
                domBody1[0]["isnum"] = "";
                domBody1[0]["imoney"] = "";
                domBody1[0]["isoutquantity"] = "";
                domBody1[0]["isoutnum"] = "";
                domBody1[0]["ifnum"] = "";
                domBody1[0]["ifquantity"] = "";
                domBody1[0]["iprice"] = "";
                domBody1[0]["binvtype"] = "";
                domBody1[0]["cdefine22"] = "";
                domBody1[0]["cdefine23"] = "";
                domBody1[0]["cdefine24"] = "";
                domBody1[0]["cdefine25"] = "";
                domBody1[0]["cdefine26"] = "";
                domBody1[0]["cdefine27"] = "";
                domBody1[0]["isquantity"] = "";
                domBody1[0]["iposid"] = "";
                domBody1[0]["facost"] = "";
                domBody1[0]["citemcode"] = "";
                domBody1[0]["citem_class"] = "";
                domBody1[0]["cbatchproperty3"] = "";
                domBody1[0]["cfree3"] = "";
                domBody1[0]["cfree4"] = "";
                domBody1[0]["cbatchproperty4"] = "";
                domBody1[0]["cbatchproperty5"] = "";
                domBody1[0]["cfree5"] = "";
                domBody1[0]["cfree6"] = "";
                domBody1[0]["cbatchproperty6"] = "";
                domBody1[0]["cbatchproperty7"] = "";
                domBody1[0]["cfree7"] = "";
                domBody1[0]["cfree8"] = "";
                domBody1[0]["cbatchproperty8"] = "";
                domBody1[0]["cbatchproperty9"] = "";
                domBody1[0]["cfree9"] = "";
                domBody1[0]["cfree10"] = "";
                domBody1[0]["cbatchproperty10"] = "";
                domBody1[0]["cdefine28"] = "";
                domBody1[0]["cdefine29"] = "";
                domBody1[0]["cdefine30"] = "";
                domBody1[0]["cdefine31"] = "";
                domBody1[0]["cdefine32"] = "";
                domBody1[0]["cdefine33"] = "";
                domBody1[0]["cdefine34"] = "";
                domBody1[0]["cdefine35"] = "";
                domBody1[0]["cdefine36"] = "";
                domBody1[0]["cdefine37"] = "";
                domBody1[0]["cinvdefine4"] = "";
                domBody1[0]["cinvdefine5"] = "";
                domBody1[0]["cinvdefine6"] = "";
                domBody1[0]["cinvdefine7"] = "";
                domBody1[0]["cinvdefine8"] = "";
                domBody1[0]["cinvdefine9"] = "";
                domBody1[0]["cinvdefine10"] = "";
                domBody1[0]["cinvdefine11"] = "";
                domBody1[0]["cinvdefine12"] = "";
                domBody1[0]["cinvdefine13"] = "";
                domBody1[0]["cinvdefine14"] = "";
                domBody1[0]["cinvdefine15"] = "";
                domBody1[0]["cinvdefine16"] = "";
                domBody1[0]["cbarcode"] = "";
                domBody1[0]["inquantity"] = "";
                domBody1[0]["innum"] = "";
                domBody1[0]["impoids"] = "";
                domBody1[0]["icheckids"] = "";
                domBody1[0]["iomodid"] = "";
                domBody1[0]["isodid"] = "";
                domBody1[0]["cbvencode"] = "";
                domBody1[0]["cvenname"] = "";
                domBody1[0]["imassdate"] = "";
                domBody1[0]["dmadedate"] = "";
                domBody1[0]["cassunit"] = "";
                domBody1[0]["iarrsid"] = "";
                domBody1[0]["corufts"] = "";
                domBody1[0]["cposname"] = "";
                domBody1[0]["cgspstate"] = "";
                domBody1[0]["scrapufts"] = "";
                domBody1[0]["icheckidbaks"] = "";
                domBody1[0]["irejectids"] = "";
                domBody1[0]["dcheckdate"] = "";
                domBody1[0]["dmsdate"] = "";
                domBody1[0]["cmassunit"] = "";
                domBody1[0]["ccheckcode"] = "";
                domBody1[0]["crejectcode"] = "";
                domBody1[0]["csocode"] = "";
                domBody1[0]["cvmivencode"] = "";
                domBody1[0]["cvmivenname"] = "";
                domBody1[0]["bvmiused"] = "";
                domBody1[0]["ivmisettlequantity"] = "";
                domBody1[0]["ivmisettlenum"] = "";
                domBody1[0]["cbarvcode"] = "";
                domBody1[0]["dbarvdate"] = "";
                domBody1[0]["cdemandmemo"] = "";
                domBody1[0]["iordertype"] = "";
                domBody1[0]["iorderdid"] = "";
                domBody1[0]["iordercode"] = "";
                domBody1[0]["iorderseq"] = "";
                domBody1[0]["iexpiratdatecalcu"] = "";
                domBody1[0]["cexpirationdate"] = "";
                domBody1[0]["dexpirationdate"] = "";
                domBody1[0]["cciqbookcode"] = "";
                domBody1[0]["ibondedsumqty"] = "";
                domBody1[0]["iimosid"] = "";
                domBody1[0]["iimbsid"] = "";
                domBody1[0]["ccheckpersonname"] = "";
                domBody1[0]["ccheckpersoncode"] = "";
                domBody1[0]["cpoid"] = "";
                domBody1[0]["strcontractid"] = "";
                domBody1[0]["strcode"] = "";
                domBody1[0]["cveninvcode"] = "";
                domBody1[0]["cveninvname"] = "";
                domBody1[0]["isotype"] = "";
                domBody1[0]["isumbillquantity"] = "";
                domBody1[0]["cbaccounter"] = "";
                domBody1[0]["bcosting"] = "";
                domBody1[0]["impcost"] = "";
                domBody1[0]["ioritaxcost"] = "";
                domBody1[0]["ioricost"] = "";
                domBody1[0]["iorimoney"] = "";
                domBody1[0]["ioritaxprice"] = "";
                domBody1[0]["iorisum"] = "";
                domBody1[0]["itaxrate"] = "";
                domBody1[0]["itaxprice"] = "";
                domBody1[0]["isum"] = "";
                domBody1[0]["btaxcost"] = "";
                domBody1[0]["imaterialfee"] = "";
                domBody1[0]["iprocesscost"] = "";
                domBody1[0]["iprocessfee"] = "";
                domBody1[0]["ismaterialfee"] = "";
                domBody1[0]["isprocessfee"] = "";
                domBody1[0]["isoseq"] = "";
                domBody1[0]["cinvdefine1"] = "";
                domBody1[0]["cinvdefine2"] = "";
                domBody1[0]["cinvdefine3"] = "";
                domBody1[0]["creplaceitem"] = "";
                // cposition "01000A001" is the only non-empty body value apart from the two keys.
                domBody1[0]["cposition"] = "01000A001";
                domBody1[0]["itrids"] = "";
                domBody1[0]["cname"] = "";
                domBody1[0]["citemcname"] = "";
                domBody1[0]["cinvouchcode"] = "";
                domBody1[0]["iinvsncount"] = "";
                // domPosition is empty text here, while CGRKadd and _Attach pass null.
                objBroker.AssignNormalValue("domPosition", "");
                // cnnFrom is null, as in Audit, _Attach and LoadToUpdate.
                objBroker.AssignNormalValue("cnnFrom", null);
                objBroker.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
                objBroker.AssignNormalValue("bCheck", false);
                objBroker.AssignNormalValue("bBeforCheckStock", false);
                // bIsRedVouch false and sAddedState empty text match the values _Attach uses.
                objBroker.AssignNormalValue("bIsRedVouch", false);
                objBroker.AssignNormalValue("sAddedState", "");
                // bUpdateNeedEas true is passed only by the two update calls, this one and the
                // second broker in LoadToUpdate.
                objBroker.AssignNormalValue("bUpdateNeedEas", true);
                // Invoke's result picks between printing the exception detail and printing the
                // return value with errMsg.
                if (!objBroker.Invoke())
                {
                    System.Exception ex = objBroker.GetException();
                    if (ex != null)
                    {
                        if (ex is MomSysException)
                        {
                            MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex is MomBizException)
                        {
                            MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);
                        }
                        string skMessage = objBroker.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // The failure path releases the broker after any printing.
                    objBroker.Release();
                }
                else
                {
                    // A null return value converts to false.
                    bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker.GetResult("errMsg") as String;
                    // errMsg is appended to the bool text; a null errMsg adds nothing.
                    System.Console.WriteLine(bRetVal.ToString() + errMsg);
                    objBroker.Release();
                }
            }
        }

        /// <summary>
        /// Loads the voucher matched by an sWhere condition on ccode and copies each header and
        /// body field of row 0 into a typed local. It takes its session from PublicW.Login, so this
        /// method has no login-failure branch of its own. On failure it prints and releases, just
        /// as the other methods do.
        /// </summary>
        public static void Load()
        {
            // A single context serves the one Load broker built below.
            U8EnvContext envObj = new U8EnvContext();
            // The session comes from PublicW.Login.
            envObj.U8Login = PublicW.Login();
            // The Load path returns data through the business objects instead of taking them as
            // input.
            U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Load");
            U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
            // sVouchType "01" is passed here as in every other PuStoreIn call except
            // LoadToUpdate's update broker.
            objBroker.AssignNormalValue("sVouchType", "01");
            // sWhere is a condition text on ccode. The N prefix marks a Unicode string literal in
            // SQL Server syntax, and the code matches the ccode that Update writes.
            objBroker.AssignNormalValue("sWhere", "ccode = N'WGRKD2203170001'");
            // The load calls pass their position document as domPos, with a new DOMDocument. The
            // Add and Update calls use the name domPosition instead.
            objBroker.AssignNormalValue("domPos", new MSXML2.DOMDocument());
            // bGetBlank is false, and sBodyWhere_Order below is empty text; both load methods pass
            // these same two values.
            objBroker.AssignNormalValue("bGetBlank", false);
            objBroker.AssignNormalValue("sBodyWhere_Order", "");
            // Invoke decides whether the typed reads below run at all; on failure nothing is read
            // from DomHead.
            if (!objBroker.Invoke())
            {
                System.Exception ex = objBroker.GetException();
                if (ex != null)
                {
                    if (ex is MomSysException)
                    {
                        MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                        System.Console.WriteLine("系统异常：" + e.Message);
                    }
                    else if (ex is MomBizException)
                    {
                        MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                        System.Console.WriteLine("API异常：" + be.Message);
                    }
                    string skMessage = objBroker.GetExceptionString();
                    if (skMessage.Length > 0)
                    {
                        System.Console.WriteLine("异常原因：" + skMessage);
                    }
                }
                // Release ends the failure path after any exception text has been printed.
                objBroker.Release();
            }
            else
            {
                // The return value is converted with Convert.ToBoolean, so a null return becomes
                // false.
                bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                // 接收返回结果： DomHead;
                BusinessObject DomHead1 = objBroker.GetBoParam("DomHead");
                // The row count is printed with a header prefix. All reads below use index 0, so
                // any header rows beyond the first are not copied.
                System.Console.WriteLine("BO对象(表头)行数为：" + DomHead1.RowCount);
                // Convert.ToInt32 turns a null field into 0 and parses numeric text. Text that is
                // not a number throws FormatException, which stops the method at that line.
                int id = Convert.ToInt32(DomHead1[0]["id"]);
                // Convert.ToString turns a null field into an empty string, so string reads like
                // this one do not throw on null.
                string bomfirst = Convert.ToString(DomHead1[0]["bomfirst"]);
                string ccode = Convert.ToString(DomHead1[0]["ccode"]);
                // Convert.ToDateTime turns a null field into DateTime.MinValue, parses date text
                // with the current culture, and throws on text it cannot parse.
                DateTime ddate = Convert.ToDateTime(DomHead1[0]["ddate"]);
                int iverifystate = Convert.ToInt32(DomHead1[0]["iverifystate"]);
                int iswfcontrolled = Convert.ToInt32(DomHead1[0]["iswfcontrolled"]);
                string cvenabbname = Convert.ToString(DomHead1[0]["cvenabbname"]);
                string cbustype = Convert.ToString(DomHead1[0]["cbustype"]);
                string cmaker = Convert.ToString(DomHead1[0]["cmaker"]);
                // iexchrate is read as a double although CGRKadd wrote it as a decimal. A stored
                // 1.0000 becomes 1.0.
                double iexchrate = Convert.ToDouble(DomHead1[0]["iexchrate"]);
                string cexch_name = Convert.ToString(DomHead1[0]["cexch_name"]);
                string ufts = Convert.ToString(DomHead1[0]["ufts"]);
                string bpufirst = Convert.ToString(DomHead1[0]["bpufirst"]);
                string cvencode = Convert.ToString(DomHead1[0]["cvencode"]);
                string cvouchtype = Convert.ToString(DomHead1[0]["cvouchtype"]);
                string cwhcode = Convert.ToString(DomHead1[0]["cwhcode"]);
                // brdflag is read as an int, the same type the Add methods wrote.
                int brdflag = Convert.ToInt32(DomHead1[0]["brdflag"]);
                string csource = Convert.ToString(DomHead1[0]["csource"]);
                string iflowid = Convert.ToString(DomHead1[0]["iflowid"]);
                string cflowname = Convert.ToString(DomHead1[0]["cflowname"]);
                string csysbarcode = Convert.ToString(DomHead1[0]["csysbarcode"]);
                string chinvsn = Convert.ToString(DomHead1[0]["chinvsn"]);
                string cmodifyperson = Convert.ToString(DomHead1[0]["cmodifyperson"]);
                // The date and time fields are converted to DateTime here, although the Add
                // methods wrote empty strings to several of them.
                DateTime dmodifydate = Convert.ToDateTime(DomHead1[0]["dmodifydate"]);
                DateTime dnmaketime = Convert.ToDateTime(DomHead1[0]["dnmaketime"]);
                DateTime dnmodifytime = Convert.ToDateTime(DomHead1[0]["dnmodifytime"]);
                DateTime dnverifytime = Convert.ToDateTime(DomHead1[0]["dnverifytime"]);
                string cwhname = Convert.ToString(DomHead1[0]["cwhname"]);
                string cordercode = Convert.ToString(DomHead1[0]["cordercode"]);
                string carvcode = Convert.ToString(DomHead1[0]["carvcode"]);
                // ireturncount, like several other i-prefixed fields, is kept as a string, so no
                // numeric parsing happens for it.
                string ireturncount = Convert.ToString(DomHead1[0]["ireturncount"]);
                string cbuscode = Convert.ToString(DomHead1[0]["cbuscode"]);
                string cdepname = Convert.ToString(DomHead1[0]["cdepname"]);
                string cpersonname = Convert.ToString(DomHead1[0]["cpersonname"]);
                DateTime darvdate = Convert.ToDateTime(DomHead1[0]["darvdate"]);
                string cptname = Convert.ToString(DomHead1[0]["cptname"]);
                string crdname = Convert.ToString(DomHead1[0]["crdname"]);
                DateTime dveridate = Convert.ToDateTime(DomHead1[0]["dveridate"]);
                string cvenpuomprotocol = Convert.ToString(DomHead1[0]["cvenpuomprotocol"]);
                string cvenpuomprotocolname = Convert.ToString(DomHead1[0]["cvenpuomprotocolname"]);
                DateTime dcreditstart = Convert.ToDateTime(DomHead1[0]["dcreditstart"]);
                // icreditperiod and bcredit are read as ints, and the date fields around them as
                // DateTime.
                int icreditperiod = Convert.ToInt32(DomHead1[0]["icreditperiod"]);
                DateTime dgatheringdate = Convert.ToDateTime(DomHead1[0]["dgatheringdate"]);
                int bcredit = Convert.ToInt32(DomHead1[0]["bcredit"]);
                string cvenfullname = Convert.ToString(DomHead1[0]["cvenfullname"]);
                string cmemo = Convert.ToString(DomHead1[0]["cmemo"]);
                string chandler = Convert.ToString(DomHead1[0]["chandler"]);
                string caccounter = Convert.ToString(DomHead1[0]["caccounter"]);
                string ipresent = Convert.ToString(DomHead1[0]["ipresent"]);
                // The header's itaxrate takes this name, so the body's field of the same name is
                // read into itaxrate1 further down.
                double itaxrate = Convert.ToDouble(DomHead1[0]["itaxrate"]);
                string isalebillid = Convert.ToString(DomHead1[0]["isalebillid"]);
                string ipurorderid = Convert.ToString(DomHead1[0]["ipurorderid"]);
                string ipurarriveid = Convert.ToString(DomHead1[0]["ipurarriveid"]);
                string iarriveid = Convert.ToString(DomHead1[0]["iarriveid"]);
                DateTime dchkdate = Convert.ToDateTime(DomHead1[0]["dchkdate"]);
                string iavaquantity = Convert.ToString(DomHead1[0]["iavaquantity"]);
                string iavanum = Convert.ToString(DomHead1[0]["iavanum"]);
                string ipresentnum = Convert.ToString(DomHead1[0]["ipresentnum"]);
                string gspcheck = Convert.ToString(DomHead1[0]["gspcheck"]);
                string cchkperson = Convert.ToString(DomHead1[0]["cchkperson"]);
                string cchkcode = Convert.ToString(DomHead1[0]["cchkcode"]);
                // vt_id is read as an int.
                int vt_id = Convert.ToInt32(DomHead1[0]["vt_id"]);
                string cdepcode = Convert.ToString(DomHead1[0]["cdepcode"]);
                string cbillcode = Convert.ToString(DomHead1[0]["cbillcode"]);
                string cptcode = Convert.ToString(DomHead1[0]["cptcode"]);
                string cpersoncode = Convert.ToString(DomHead1[0]["cpersoncode"]);
                string crdcode = Convert.ToString(DomHead1[0]["crdcode"]);
                string isafesum = Convert.ToString(DomHead1[0]["isafesum"]);
                string ilowsum = Convert.ToString(DomHead1[0]["ilowsum"]);
                // cdefine16 is read as a double, unlike the string reads around it.
                double cdefine16 = Convert.ToDouble(DomHead1[0]["cdefine16"]);
                string itopsum = Convert.ToString(DomHead1[0]["itopsum"]);
                string iproorderid = Convert.ToString(DomHead1[0]["iproorderid"]);
                string bisstqc = Convert.ToString(DomHead1[0]["bisstqc"]);
                // The header cdefine fields use mixed types. Fields 1 to 3 and 8 to 14 are
                // strings, 4 and 6 are DateTime, 5 and 15 are ints, and 7 and 16 are doubles. Each
                // conversion has to fit the stored value, or Convert throws.
                string cdefine1 = Convert.ToString(DomHead1[0]["cdefine1"]);
                string cdefine2 = Convert.ToString(DomHead1[0]["cdefine2"]);
                string cdefine3 = Convert.ToString(DomHead1[0]["cdefine3"]);
                // cdefine4 is parsed as a DateTime, following the rules described at ddate.
                DateTime cdefine4 = Convert.ToDateTime(DomHead1[0]["cdefine4"]);
                int idiscounttaxtype = Convert.ToInt32(DomHead1[0]["idiscounttaxtype"]);
                int cdefine5 = Convert.ToInt32(DomHead1[0]["cdefine5"]);
                DateTime cdefine6 = Convert.ToDateTime(DomHead1[0]["cdefine6"]);
                double cdefine7 = Convert.ToDouble(DomHead1[0]["cdefine7"]);
                string cdefine8 = Convert.ToString(DomHead1[0]["cdefine8"]);
                string cdefine9 = Convert.ToString(DomHead1[0]["cdefine9"]);
                string cdefine10 = Convert.ToString(DomHead1[0]["cdefine10"]);
                string cdefine11 = Convert.ToString(DomHead1[0]["cdefine11"]);
                string cdefine12 = Convert.ToString(DomHead1[0]["cdefine12"]);
                string cdefine13 = Convert.ToString(DomHead1[0]["cdefine13"]);
                string cdefine14 = Convert.ToString(DomHead1[0]["cdefine14"]);
                // cdefine15 is the last header read and converts to an int, so a null becomes 0.
                int cdefine15 = Convert.ToInt32(DomHead1[0]["cdefine15"]);
                // 接收返回结果： domBody;
                BusinessObject domBody1 = objBroker.GetBoParam("domBody");
                // The body row count is printed, but only row 0 is copied below.
                System.Console.WriteLine("BO对象(表体)行数为：" + domBody1.RowCount);
                // autoid is read as an int; CGRKadd wrote it as a number and Update wrote it as
                // text.
                int autoid = Convert.ToInt32(domBody1[0]["autoid"]);
                // The local is named id1 because id already holds the header id in this scope, and
                // C# forbids a second local with the same name there.
                int id1 = Convert.ToInt32(domBody1[0]["id"]);
                string cinvcode = Convert.ToString(domBody1[0]["cinvcode"]);
                string cinvm_unit = Convert.ToString(domBody1[0]["cinvm_unit"]);
                // iquantity is read as a double, whereas the Add methods wrote a decimal with ten
                // fractional digits.
                double iquantity = Convert.ToDouble(domBody1[0]["iquantity"]);
                // editprop and the NULL-valued fields that follow are read as strings, so any
                // stored text comes back unchanged.
                string editprop = Convert.ToString(domBody1[0]["editprop"]);
                int iMatSettleState = Convert.ToInt32(domBody1[0]["iMatSettleState"]);
                string creworkmocode = Convert.ToString(domBody1[0]["creworkmocode"]);
                string ireworkmodetailsid = Convert.ToString(domBody1[0]["ireworkmodetailsid"]);
                string iproducttype = Convert.ToString(domBody1[0]["iproducttype"]);
                string cmaininvcode = Convert.ToString(domBody1[0]["cmaininvcode"]);
                string imainmodetailsid = Convert.ToString(domBody1[0]["imainmodetailsid"]);
                string isharematerialfee = Convert.ToString(domBody1[0]["isharematerialfee"]);
                string cinvouchtype = Convert.ToString(domBody1[0]["cinvouchtype"]);
                string idebitids = Convert.ToString(domBody1[0]["idebitids"]);
                string imergecheckautoid = Convert.ToString(domBody1[0]["imergecheckautoid"]);
                string outcopiedquantity = Convert.ToString(domBody1[0]["outcopiedquantity"]);
                string iOldPartId = Convert.ToString(domBody1[0]["iOldPartId"]);
                string fOldQuantity = Convert.ToString(domBody1[0]["fOldQuantity"]);
                string cbsysbarcode = Convert.ToString(domBody1[0]["cbsysbarcode"]);
                string cbmemo = Convert.ToString(domBody1[0]["cbmemo"]);
                string iFaQty = Convert.ToString(domBody1[0]["iFaQty"]);
                string isTax = Convert.ToString(domBody1[0]["isTax"]);
                string irowno = Convert.ToString(domBody1[0]["irowno"]);
                string cbinvsn = Convert.ToString(domBody1[0]["cbinvsn"]);
                string strowguid = Convert.ToString(domBody1[0]["strowguid"]);
                string cplanlotcode = Convert.ToString(domBody1[0]["cplanlotcode"]);
                string taskguid = Convert.ToString(domBody1[0]["taskguid"]);
                string bgift = Convert.ToString(domBody1[0]["bgift"]);
                string cinvaddcode = Convert.ToString(domBody1[0]["cinvaddcode"]);
                string cinvname = Convert.ToString(domBody1[0]["cinvname"]);
                string cinvstd = Convert.ToString(domBody1[0]["cinvstd"]);
                string cinva_unit = Convert.ToString(domBody1[0]["cinva_unit"]);
                string bservice = Convert.ToString(domBody1[0]["bservice"]);
                string cinvccode = Convert.ToString(domBody1[0]["cinvccode"]);
                // iinvexchrate and inum are converted to doubles; a null becomes 0.
                double iinvexchrate = Convert.ToDouble(domBody1[0]["iinvexchrate"]);
                string binvbatch = Convert.ToString(domBody1[0]["binvbatch"]);
                double inum = Convert.ToDouble(domBody1[0]["inum"]);
                string cbatch = Convert.ToString(domBody1[0]["cbatch"]);
                string cfree1 = Convert.ToString(domBody1[0]["cfree1"]);
                // The cbatchproperty fields use mixed types: 1 to 5 are doubles, 6 to 9 are
                // strings and 10 is a DateTime.
                double cbatchproperty1 = Convert.ToDouble(domBody1[0]["cbatchproperty1"]);
                double cbatchproperty2 = Convert.ToDouble(domBody1[0]["cbatchproperty2"]);
                string cfree2 = Convert.ToString(domBody1[0]["cfree2"]);
                double iaprice = Convert.ToDouble(domBody1[0]["iaprice"]);
                double ipunitcost = Convert.ToDouble(domBody1[0]["ipunitcost"]);
                double ipprice = Convert.ToDouble(domBody1[0]["ipprice"]);
                // dvdate and dsdate are parsed as DateTime values, and nulls become
                // DateTime.MinValue.
                DateTime dvdate = Convert.ToDateTime(domBody1[0]["dvdate"]);
                string cvouchcode = Convert.ToString(domBody1[0]["cvouchcode"]);
                double iunitcost = Convert.ToDouble(domBody1[0]["iunitcost"]);
                string iflag = Convert.ToString(domBody1[0]["iflag"]);
                DateTime dsdate = Convert.ToDateTime(domBody1[0]["dsdate"]);
                double itax = Convert.ToDouble(domBody1[0]["itax"]);
                double isnum = Convert.ToDouble(domBody1[0]["isnum"]);
                // The money and quantity fields from here to iprice are all read as doubles.
                double imoney = Convert.ToDouble(domBody1[0]["imoney"]);
                double isoutquantity = Convert.ToDouble(domBody1[0]["isoutquantity"]);
                double isoutnum = Convert.ToDouble(domBody1[0]["isoutnum"]);
                double ifnum = Convert.ToDouble(domBody1[0]["ifnum"]);
                double ifquantity = Convert.ToDouble(domBody1[0]["ifquantity"]);
                double iprice = Convert.ToDouble(domBody1[0]["iprice"]);
                string binvtype = Convert.ToString(domBody1[0]["binvtype"]);
                string cdefine22 = Convert.ToString(domBody1[0]["cdefine22"]);
                string cdefine23 = Convert.ToString(domBody1[0]["cdefine23"]);
                string cdefine24 = Convert.ToString(domBody1[0]["cdefine24"]);
                string cdefine25 = Convert.ToString(domBody1[0]["cdefine25"]);
                // The body cdefine fields also use mixed types: 22 to 25 and 28 to 33 are strings,
                // 26 and 27 are doubles, 34 and 35 are ints, and 36 and 37 are DateTime.
                double cdefine26 = Convert.ToDouble(domBody1[0]["cdefine26"]);
                double cdefine27 = Convert.ToDouble(domBody1[0]["cdefine27"]);
                double isquantity = Convert.ToDouble(domBody1[0]["isquantity"]);
                // iposid is read as an int, so a null becomes 0.
                int iposid = Convert.ToInt32(domBody1[0]["iposid"]);
                double facost = Convert.ToDouble(domBody1[0]["facost"]);
                string citemcode = Convert.ToString(domBody1[0]["citemcode"]);
                string citem_class = Convert.ToString(domBody1[0]["citem_class"]);
                double cbatchproperty3 = Convert.ToDouble(domBody1[0]["cbatchproperty3"]);
                string cfree3 = Convert.ToString(domBody1[0]["cfree3"]);
                string cfree4 = Convert.ToString(domBody1[0]["cfree4"]);
                double cbatchproperty4 = Convert.ToDouble(domBody1[0]["cbatchproperty4"]);
                double cbatchproperty5 = Convert.ToDouble(domBody1[0]["cbatchproperty5"]);
                string cfree5 = Convert.ToString(domBody1[0]["cfree5"]);
                string cfree6 = Convert.ToString(domBody1[0]["cfree6"]);
                string cbatchproperty6 = Convert.ToString(domBody1[0]["cbatchproperty6"]);
                string cbatchproperty7 = Convert.ToString(domBody1[0]["cbatchproperty7"]);
                string cfree7 = Convert.ToString(domBody1[0]["cfree7"]);
                string cfree8 = Convert.ToString(domBody1[0]["cfree8"]);
                string cbatchproperty8 = Convert.ToString(domBody1[0]["cbatchproperty8"]);
                string cbatchproperty9 = Convert.ToString(domBody1[0]["cbatchproperty9"]);
                string cfree9 = Convert.ToString(domBody1[0]["cfree9"]);
                string cfree10 = Convert.ToString(domBody1[0]["cfree10"]);
                // cbatchproperty10 is the only batch property parsed as a DateTime.
                DateTime cbatchproperty10 = Convert.ToDateTime(domBody1[0]["cbatchproperty10"]);
                string cdefine28 = Convert.ToString(domBody1[0]["cdefine28"]);
                string cdefine29 = Convert.ToString(domBody1[0]["cdefine29"]);
                string cdefine30 = Convert.ToString(domBody1[0]["cdefine30"]);
                string cdefine31 = Convert.ToString(domBody1[0]["cdefine31"]);
                string cdefine32 = Convert.ToString(domBody1[0]["cdefine32"]);
                string cdefine33 = Convert.ToString(domBody1[0]["cdefine33"]);
                // cdefine34 and cdefine35 are converted to ints.
                int cdefine34 = Convert.ToInt32(domBody1[0]["cdefine34"]);
                int cdefine35 = Convert.ToInt32(domBody1[0]["cdefine35"]);
                // cdefine36 and cdefine37 are parsed as DateTime.
                DateTime cdefine36 = Convert.ToDateTime(domBody1[0]["cdefine36"]);
                DateTime cdefine37 = Convert.ToDateTime(domBody1[0]["cdefine37"]);
                string cinvdefine4 = Convert.ToString(domBody1[0]["cinvdefine4"]);
                string cinvdefine5 = Convert.ToString(domBody1[0]["cinvdefine5"]);
                string cinvdefine6 = Convert.ToString(domBody1[0]["cinvdefine6"]);
                string cinvdefine7 = Convert.ToString(domBody1[0]["cinvdefine7"]);
                string cinvdefine8 = Convert.ToString(domBody1[0]["cinvdefine8"]);
                string cinvdefine9 = Convert.ToString(domBody1[0]["cinvdefine9"]);
                string cinvdefine10 = Convert.ToString(domBody1[0]["cinvdefine10"]);
                string cinvdefine11 = Convert.ToString(domBody1[0]["cinvdefine11"]);
                string cinvdefine12 = Convert.ToString(domBody1[0]["cinvdefine12"]);
                string cinvdefine13 = Convert.ToString(domBody1[0]["cinvdefine13"]);
                string cinvdefine14 = Convert.ToString(domBody1[0]["cinvdefine14"]);
                string cinvdefine15 = Convert.ToString(domBody1[0]["cinvdefine15"]);
                string cinvdefine16 = Convert.ToString(domBody1[0]["cinvdefine16"]);
                string cbarcode = Convert.ToString(domBody1[0]["cbarcode"]);
                // inquantity and innum are read as doubles, and the three id fields after them as
                // ints.
                double inquantity = Convert.ToDouble(domBody1[0]["inquantity"]);
                double innum = Convert.ToDouble(domBody1[0]["innum"]);
                int impoids = Convert.ToInt32(domBody1[0]["impoids"]);
                int icheckids = Convert.ToInt32(domBody1[0]["icheckids"]);
                int iomodid = Convert.ToInt32(domBody1[0]["iomodid"]);
                string isodid = Convert.ToString(domBody1[0]["isodid"]);
                string cbvencode = Convert.ToString(domBody1[0]["cbvencode"]);
                string cvenname = Convert.ToString(domBody1[0]["cvenname"]);
                // imassdate is read as an int, while dmadedate next to it is parsed as a DateTime.
                int imassdate = Convert.ToInt32(domBody1[0]["imassdate"]);
                DateTime dmadedate = Convert.ToDateTime(domBody1[0]["dmadedate"]);
                string cassunit = Convert.ToString(domBody1[0]["cassunit"]);
                string iarrsid = Convert.ToString(domBody1[0]["iarrsid"]);
                string corufts = Convert.ToString(domBody1[0]["corufts"]);
                string cposname = Convert.ToString(domBody1[0]["cposname"]);
                // cgspstate is read as a double.
                double cgspstate = Convert.ToDouble(domBody1[0]["cgspstate"]);
                string scrapufts = Convert.ToString(domBody1[0]["scrapufts"]);
                string icheckidbaks = Convert.ToString(domBody1[0]["icheckidbaks"]);
                string irejectids = Convert.ToString(domBody1[0]["irejectids"]);
                DateTime dcheckdate = Convert.ToDateTime(domBody1[0]["dcheckdate"]);
                DateTime dmsdate = Convert.ToDateTime(domBody1[0]["dmsdate"]);
                // cmassunit is converted to an int.
                int cmassunit = Convert.ToInt32(domBody1[0]["cmassunit"]);
                string ccheckcode = Convert.ToString(domBody1[0]["ccheckcode"]);
                string crejectcode = Convert.ToString(domBody1[0]["crejectcode"]);
                string csocode = Convert.ToString(domBody1[0]["csocode"]);
                string cvmivencode = Convert.ToString(domBody1[0]["cvmivencode"]);
                string cvmivenname = Convert.ToString(domBody1[0]["cvmivenname"]);
                // bvmiused is read as an int, and the two settle fields after it as doubles.
                int bvmiused = Convert.ToInt32(domBody1[0]["bvmiused"]);
                double ivmisettlequantity = Convert.ToDouble(domBody1[0]["ivmisettlequantity"]);
                double ivmisettlenum = Convert.ToDouble(domBody1[0]["ivmisettlenum"]);
                string cbarvcode = Convert.ToString(domBody1[0]["cbarvcode"]);
                DateTime dbarvdate = Convert.ToDateTime(domBody1[0]["dbarvdate"]);
                string cdemandmemo = Convert.ToString(domBody1[0]["cdemandmemo"]);
                // iordertype and iorderdid are read as ints, while iordercode and iorderseq stay
                // strings.
                int iordertype = Convert.ToInt32(domBody1[0]["iordertype"]);
                int iorderdid = Convert.ToInt32(domBody1[0]["iorderdid"]);
                string iordercode = Convert.ToString(domBody1[0]["iordercode"]);
                string iorderseq = Convert.ToString(domBody1[0]["iorderseq"]);
                // iexpiratdatecalcu is read as an int.
                int iexpiratdatecalcu = Convert.ToInt32(domBody1[0]["iexpiratdatecalcu"]);
                string cexpirationdate = Convert.ToString(domBody1[0]["cexpirationdate"]);
                // dexpirationdate is kept as a string, so no date parsing happens for it, unlike
                // the other d-prefixed fields.
                string dexpirationdate = Convert.ToString(domBody1[0]["dexpirationdate"]);
                string cciqbookcode = Convert.ToString(domBody1[0]["cciqbookcode"]);
                string ibondedsumqty = Convert.ToString(domBody1[0]["ibondedsumqty"]);
                string iimosid = Convert.ToString(domBody1[0]["iimosid"]);
                string iimbsid = Convert.ToString(domBody1[0]["iimbsid"]);
                string ccheckpersonname = Convert.ToString(domBody1[0]["ccheckpersonname"]);
                string ccheckpersoncode = Convert.ToString(domBody1[0]["ccheckpersoncode"]);
                string cpoid = Convert.ToString(domBody1[0]["cpoid"]);
                string strcontractid = Convert.ToString(domBody1[0]["strcontractid"]);
                string strcode = Convert.ToString(domBody1[0]["strcode"]);
                string cveninvcode = Convert.ToString(domBody1[0]["cveninvcode"]);
                string cveninvname = Convert.ToString(domBody1[0]["cveninvname"]);
                // isotype is read as an int and isumbillquantity as a double.
                int isotype = Convert.ToInt32(domBody1[0]["isotype"]);
                double isumbillquantity = Convert.ToDouble(domBody1[0]["isumbillquantity"]);
                string cbaccounter = Convert.ToString(domBody1[0]["cbaccounter"]);
                string bcosting = Convert.ToString(domBody1[0]["bcosting"]);
                string impcost = Convert.ToString(domBody1[0]["impcost"]);
                // The cost, price and sum fields from ioritaxcost to isprocessfee are all read as
                // doubles.
                double ioritaxcost = Convert.ToDouble(domBody1[0]["ioritaxcost"]);
                double ioricost = Convert.ToDouble(domBody1[0]["ioricost"]);
                double iorimoney = Convert.ToDouble(domBody1[0]["iorimoney"]);
                double ioritaxprice = Convert.ToDouble(domBody1[0]["ioritaxprice"]);
                double iorisum = Convert.ToDouble(domBody1[0]["iorisum"]);
                // The local is named itaxrate1 because itaxrate is already taken by the header
                // value in the same scope.
                double itaxrate1 = Convert.ToDouble(domBody1[0]["itaxrate"]);
                double itaxprice = Convert.ToDouble(domBody1[0]["itaxprice"]);
                double isum = Convert.ToDouble(domBody1[0]["isum"]);
                // btaxcost is converted to a double.
                double btaxcost = Convert.ToDouble(domBody1[0]["btaxcost"]);
                double imaterialfee = Convert.ToDouble(domBody1[0]["imaterialfee"]);
                double iprocesscost = Convert.ToDouble(domBody1[0]["iprocesscost"]);
                double iprocessfee = Convert.ToDouble(domBody1[0]["iprocessfee"]);
                double ismaterialfee = Convert.ToDouble(domBody1[0]["ismaterialfee"]);
                double isprocessfee = Convert.ToDouble(domBody1[0]["isprocessfee"]);
                string isoseq = Convert.ToString(domBody1[0]["isoseq"]);
                string cinvdefine1 = Convert.ToString(domBody1[0]["cinvdefine1"]);
                string cinvdefine2 = Convert.ToString(domBody1[0]["cinvdefine2"]);
                string cinvdefine3 = Convert.ToString(domBody1[0]["cinvdefine3"]);
                string creplaceitem = Convert.ToString(domBody1[0]["creplaceitem"]);
                string cposition = Convert.ToString(domBody1[0]["cposition"]);
                // itrids is read as a double.
                double itrids = Convert.ToDouble(domBody1[0]["itrids"]);
                string cname = Convert.ToString(domBody1[0]["cname"]);
                string citemcname = Convert.ToString(domBody1[0]["citemcname"]);
                string cinvouchcode = Convert.ToString(domBody1[0]["cinvouchcode"]);
                // iinvsncount is the last body read and converts to an int.
                int iinvsncount = Convert.ToInt32(domBody1[0]["iinvsncount"]);
                // 接收返回结果： errMsg;
                String errMsg = objBroker.GetResult("errMsg") as String;
                // Release ends the success path after errMsg has been taken from the broker.
                objBroker.Release();
            }
        }

        /// <summary>
        /// API登录
        /// </summary>
        /// <returns></returns>
        public static clsLogin Login()
        {
            //API登录
            clsLogin objLogin = new clsLogin();
            // Same account literals as the inline logins in the other methods, apart from the
            // DealDate text.
            String AccID = "AS";
            String UserID = "(default)@999";
            String strYear = "2022";
            String UserName = "apiuser01";
            String UserPwd = "<password>";
            String DealDate = "2022-03-14";
            String sServerURL = "203.0.113.10";
            String cCust = "";
            // On failure the object is released and null is returned in its place.
            if (!objLogin.Login(ref AccID, ref UserID, ref strYear, ref UserName, ref UserPwd, ref DealDate, ref sServerURL, ref cCust))
            {
                System.Console.WriteLine("登陆失败，原因：" + objLogin.ShareString);
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(objLogin);
                return null;
            }
            // On success the live COM login object is handed to the caller, who then owns its
            // lifetime; this method does not release it.
            return objLogin;
        }
        /// <summary>
        /// API UiDataSrvAttach方法调用
        /// </summary>
        /// <param name="broker"></param>
        protected static void _Attach(ref U8ApiBroker broker)
        {
            // broker is passed by ref, but this method never reassigns it, so the caller's
            // variable still refers to the same broker. Every value set here is a scalar
            // parameter. CGRKadd1 calls it right after creating the broker.
            broker.AssignNormalValue("sVouchType", "01");
            // domPosition is null here, as in CGRKadd, but empty text in Update.
            broker.AssignNormalValue("domPosition", null);
            // errMsg is given an input value only here; the other methods only read it back with
            // GetResult after Invoke.
            broker.AssignNormalValue("errMsg", "");
            // cnnFrom is null, where CGRKadd passes a new ADODB.Connection.
            broker.AssignNormalValue("cnnFrom", null);
            // VouchId is empty text, where CGRKadd passes null.
            broker.AssignNormalValue("VouchId", "");
            // A new DOMDocument is created for domMsg on each call to this helper.
            broker.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
            broker.AssignNormalValue("bCheck", false);
            broker.AssignNormalValue("bBeforCheckStock", false);
            broker.AssignNormalValue("bIsRedVouch", false);
            // sAddedState is empty text, where CGRKadd passes null.
            broker.AssignNormalValue("sAddedState", "");
            // bReMote false appears only in the two Add calls.
            broker.AssignNormalValue("bReMote", false);
        }


        /// <summary>
        /// Loads the voucher with id 1000154484, edits a few fields of the returned header, and
        /// hands that header object to a second broker bound to Update. The second broker has no
        /// domBody and no sVouchType, so only the header and the scalar options go with it. If the
        /// load fails, the update is never built.
        /// </summary>
        public static void LoadToUpdate()
        {
            U8EnvContext envObj = new U8EnvContext();
            // Both brokers below share this one envObj and so run under the same session.
            envObj.U8Login = PublicW.Login();
            // The first broker loads; the Update broker is created later, inside the success
            // branch.
            U8ApiAddress u8Api = new U8ApiAddress("U8API/PuStoreIn/Load");
            U8ApiBroker objBroker = new U8ApiBroker(u8Api, envObj);
            objBroker.AssignNormalValue("sVouchType", "01");
            // Here sWhere filters on id rather than ccode. The number matches Update's header id
            // and CancelAudit's VouchId.
            objBroker.AssignNormalValue("sWhere", "id=1000154484");
            objBroker.AssignNormalValue("domPos", new MSXML2.DOMDocument());
            // bGetBlank false and an empty sBodyWhere_Order match the values Load passes.
            objBroker.AssignNormalValue("bGetBlank", false);
            objBroker.AssignNormalValue("sBodyWhere_Order", "");
            // On failure the method only reports and releases, and no Update broker is ever
            // created.
            if (!objBroker.Invoke())
            {
                System.Exception ex = objBroker.GetException();
                if (ex != null)
                {
                    if (ex is MomSysException)
                    {
                        MomSysException e = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                        System.Console.WriteLine("系统异常：" + e.Message);
                    }
                    else if (ex is MomBizException)
                    {
                        MomBizException be = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                        System.Console.WriteLine("API异常：" + be.Message);
                    }
                    string skMessage = objBroker.GetExceptionString();
                    if (skMessage.Length > 0)
                    {
                        System.Console.WriteLine("异常原因：" + skMessage);
                    }
                }
                // Release on the load failure path; this is the only broker that exists at this
                // point.
                objBroker.Release();
            }
            else
            {
                // bRetVal comes from the load call. The later update result uses bRetVal1 because
                // C# forbids reusing this name in the nested scope.
                bool bRetVal = Convert.ToBoolean(objBroker.GetReturnValue());
                // 接收返回结果： DomHead;
                BusinessObject DomHead1 = objBroker.GetBoParam("DomHead");
                // The header row count is printed, and then only row 0 is edited.
                System.Console.WriteLine("BO对象(表头)行数为：" + DomHead1.RowCount);
                // id is written back as the int 1000154484, the same number the sWhere filter
                // used.
                DomHead1[0]["id"] = 1000154484;
                DomHead1[0]["bomfirst"] = "0";
                DomHead1[0]["ccode"] = "WGRKD2203170001";
                // iflowid and cflowname are overwritten with the text NULL, the same value the Add
                // methods wrote.
                DomHead1[0]["iflowid"] = "NULL";
                DomHead1[0]["cflowname"] = "NULL";
                // cmemo is the field this method changes in substance; every other edit above
                // writes back a key or the NULL text.
                DomHead1[0]["cmemo"] = "zz34444444444444444";


                //需要其他参数执行更新
                U8ApiAddress u8Api1 = new U8ApiAddress("U8API/PuStoreIn/Update");
                // The Update broker reuses envObj, so it runs under the same session as the load.
                U8ApiBroker objBroker1 = new U8ApiBroker(u8Api1, envObj);
                // The loaded and edited header object itself is passed to the Update broker. Its
                // source broker, objBroker, stays unreleased until both update outcomes are
                // finished.
                objBroker1.SetBoParam("DomHead", DomHead1);

                // The options match Update's except that domPosition and sVouchType are not
                // assigned. cnnFrom is null and sAddedState is empty text.
                objBroker1.AssignNormalValue("cnnFrom", null);
                objBroker1.AssignNormalValue("domMsg", new MSXML2.DOMDocument());
                objBroker1.AssignNormalValue("bCheck", false);
                objBroker1.AssignNormalValue("bBeforCheckStock", false);
                objBroker1.AssignNormalValue("bIsRedVouch", false);
                objBroker1.AssignNormalValue("sAddedState", "");
                // bUpdateNeedEas true matches the standalone Update call.
                objBroker1.AssignNormalValue("bUpdateNeedEas", true);
                // The inner Invoke result decides between printing the update failure and printing
                // the update result.
                if (!objBroker1.Invoke())
                {
                    // The update failure is examined with the same type tests as the load failure
                    // above, but on objBroker1.
                    System.Exception ex2 = objBroker1.GetException();
                    if (ex2 != null)
                    {
                        if (ex2 is MomSysException)
                        {
                            MomSysException e = ex2 as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                            System.Console.WriteLine("系统异常：" + e.Message);
                        }
                        else if (ex2 is MomBizException)
                        {
                            MomBizException be = ex2 as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                            System.Console.WriteLine("API异常：" + be.Message);
                        }
                        // GetExceptionString is read from the Update broker, not from the load
                        // broker.
                        string skMessage = objBroker1.GetExceptionString();
                        if (skMessage.Length > 0)
                        {
                            System.Console.WriteLine("异常原因：" + skMessage);
                        }
                    }
                    // objBroker1 is released here; the Load broker objBroker after both paths.
                    objBroker1.Release();
                }
                else
                {
                    // Convert.ToBoolean maps a null update return value to false.
                    bool bRetVal1 = Convert.ToBoolean(objBroker1.GetReturnValue());
                    // 接收返回结果： errMsg;
                    String errMsg = objBroker1.GetResult("errMsg") as String;
                    // The update result is printed as bool text followed by errMsg, as in the
                    // standalone Update.
                    System.Console.WriteLine(bRetVal1.ToString() + errMsg);
                    // objBroker1 is released here on the success path; the load broker is released
                    // after it on the next statement.
                    objBroker1.Release();
                }
                objBroker.Release();
            }
        }

    }
}
