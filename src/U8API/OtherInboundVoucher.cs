/*
 * Adds one voucher through the U8 API framework endpoint "U8API/otherin/Add" and prints the
 * outcome to the console. A login object from PurchaseReceiptApi.Login() goes into an environment
 * context, and the context and the endpoint address go into a broker. The broker then receives
 * every input: a voucher type, one header row, one body row and several plain arguments. Only
 * after all inputs are assigned does Invoke run the call. The exception details or the results are
 * read next, and then the broker is released.
 */
using System;

namespace U8API
{
    /// <summary>
    /// Holds no state; the one static method builds its own login, context and broker on each call,
    /// so calls share nothing.
    /// </summary>
    public class OtherInboundVoucher
    {
        /// <summary>
        /// Runs the whole add request from start to finish and returns nothing. The caller sees
        /// only console output, which is the exception text on failure or the return flag plus
        /// errMsg on success.
        /// </summary>
        public static void QtrkAdd()
        {
            //创建登录对象
            U8Login.clsLogin objLogin = PurchaseReceiptApi.Login();
            //创建业务对象
            UFIDA.U8.U8APIFramework.U8EnvContext businessContext = new UFIDA.U8.U8APIFramework.U8EnvContext();
            //登录环境变量的指定
            businessContext.U8Login = objLogin;
            ////创建API地址对象
            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/otherin/Add");
            //通讯代理封装了帐套/年度环境，使用该代理发起API请求时，所有请求将在该帐套环境下运行
            UFIDA.U8.U8APIFramework.U8ApiBroker broker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, businessContext);

            // The voucher type code is passed exactly as written and is assigned before the header
            // and body parameter objects are fetched from the broker.
            broker.AssignNormalValue("sVouchType", "08");
            //初始化表头参数
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject dom = broker.GetBoParam("DomHead");
            // One header row is requested before any dom[0] access, so the index-0 row exists for
            // the assignments that follow.
            dom.RowCount = 1;
            // Every header field in this block is set to an empty string, so each named field is
            // present in the request with no value. To send a real value, replace the "" on that
            // field's line; each key is written only once.
            dom[0]["id"] = "";
            dom[0]["ccode"] = "";
            dom[0]["ddate"] = "";
            dom[0]["cwhname"] = "";
            dom[0]["csourcels"] = "";
            dom[0]["csourcecodels"] = "";
            dom[0]["ctransflag"] = "";
            dom[0]["csysbarcode"] = "";
            dom[0]["chinvsn"] = "";
            dom[0]["cmodifyperson"] = "";
            dom[0]["dmodifydate"] = "";
            dom[0]["dnmaketime"] = "";
            dom[0]["dnmodifytime"] = "";
            dom[0]["dnverifytime"] = "";
            dom[0]["dchkdate"] = "";
            dom[0]["iavaquantity"] = "";
            dom[0]["iavanum"] = "";
            dom[0]["ipresentnum"] = "";
            dom[0]["cchkcode"] = "";
            dom[0]["ufts"] = "";
            dom[0]["crdname"] = "";
            dom[0]["cbustype"] = "";
            dom[0]["ireturncount"] = "";
            dom[0]["iverifystate"] = "";
            dom[0]["iswfcontrolled"] = "";
            dom[0]["cbuscode"] = "";
            dom[0]["cdepname"] = "";
            dom[0]["dveridate"] = "";
            dom[0]["cmemo"] = "";
            dom[0]["cmaker"] = "";
            dom[0]["chandler"] = "";
            dom[0]["cchkperson"] = "";
            dom[0]["caccounter"] = "";
            dom[0]["ipresent"] = "";
            dom[0]["isafesum"] = "";
            dom[0]["itopsum"] = "";
            dom[0]["ilowsum"] = "";
            dom[0]["cvouchname"] = "";
            dom[0]["cpersonname"] = "";
            dom[0]["cvenabbname"] = "";
            dom[0]["csource"] = "";
            dom[0]["brdflag"] = "";
            dom[0]["cvouchtype"] = "";
            dom[0]["cdefine10"] = "";
            dom[0]["crdcode"] = "";
            dom[0]["cwhcode"] = "";
            dom[0]["cdefine1"] = "";
            dom[0]["cdefine11"] = "";
            dom[0]["cdefine12"] = "";
            dom[0]["cdefine13"] = "";
            dom[0]["cdefine14"] = "";
            dom[0]["cdefine2"] = "";
            dom[0]["bisstqc"] = "";
            dom[0]["cdefine3"] = "";
            dom[0]["vt_id"] = "";
            dom[0]["cdefine4"] = "";
            dom[0]["cdefine5"] = "";
            dom[0]["cdefine15"] = "";
            dom[0]["cdefine6"] = "";
            dom[0]["cdefine7"] = "";
            dom[0]["cdefine16"] = "";
            dom[0]["cdefine8"] = "";
            dom[0]["cdefine9"] = "";
            dom[0]["cvencode"] = "";
            dom[0]["cdepcode"] = "";
            dom[0]["cpersoncode"] = "";
            //初始化表体参数
            UFIDA.U8.U8APIFramework.Parameter.BusinessObject dombody = broker.GetBoParam("domBody");
            //表体行数
            dombody.RowCount = 1;
            // The one body row, row 0, receives values here.
            dombody[0]["autoid"] = "";
            // The body row follows the same pattern as the header: one assignment per field name
            // on row 0, each holding an empty string. Adding a second voucher line would need a
            // larger RowCount and a matching set of dombody[1] assignments.
            dombody[0]["cinvcode"] = "";
            dombody[0]["editprop"] = "";
            dombody[0]["cinvouchtype"] = "";
            dombody[0]["coritracktype"] = "";
            dombody[0]["cbsourcecodels"] = "";
            dombody[0]["igroupno"] = "";
            dombody[0]["idebitids"] = "";
            dombody[0]["idebitchildids"] = "";
            dombody[0]["outcopiedquantity"] = "";
            dombody[0]["cciqbookcode"] = "";
            dombody[0]["cbsysbarcode"] = "";
            dombody[0]["cveninvcode"] = "";
            dombody[0]["cbmemo"] = "";
            dombody[0]["cserviceoid"] = "";
            dombody[0]["cbserviceoid"] = "";
            dombody[0]["irowno"] = "";
            dombody[0]["cbinvsn"] = "";
            dombody[0]["strowguid"] = "";
            dombody[0]["iinvsncount"] = "";
            dombody[0]["cveninvname"] = "";
            dombody[0]["dcheckdate"] = "";
            dombody[0]["taskguid"] = "";
            dombody[0]["ccrmvouchcode"] = "";
            dombody[0]["icrmvouchids"] = "";
            dombody[0]["isodid"] = "";
            dombody[0]["irejectids"] = "";
            dombody[0]["cinvaddcode"] = "";
            dombody[0]["cinvname"] = "";
            dombody[0]["corufts"] = "";
            dombody[0]["cinvstd"] = "";
            dombody[0]["cmassunit"] = "";
            dombody[0]["csocode"] = "";
            dombody[0]["cinvm_unit"] = "";
            dombody[0]["ccheckcode"] = "";
            dombody[0]["ccheckpersoncode"] = "";
            dombody[0]["ccheckpersonname"] = "";
            dombody[0]["crejectcode"] = "";
            dombody[0]["cvmivencode"] = "";
            dombody[0]["cvmivenname"] = "";
            dombody[0]["bvmiused"] = "";
            dombody[0]["ivmisettlequantity"] = "";
            dombody[0]["ivmisettlenum"] = "";
            dombody[0]["cassunit"] = "";
            dombody[0]["cinva_unit"] = "";
            dombody[0]["innum"] = "";
            dombody[0]["inum"] = "";
            dombody[0]["iinvexchrate"] = "";
            dombody[0]["inquantity"] = "";
            dombody[0]["iquantity"] = "";
            dombody[0]["cdemandmemo"] = "";
            dombody[0]["iexpiratdatecalcu"] = "";
            dombody[0]["cexpirationdate"] = "";
            dombody[0]["dexpirationdate"] = "";
            dombody[0]["ibondedsumqty"] = "";
            dombody[0]["iunitcost"] = "";
            dombody[0]["iprice"] = "";
            dombody[0]["isoseq"] = "";
            dombody[0]["isotype"] = "";
            dombody[0]["cbaccounter"] = "";
            dombody[0]["bcosting"] = "";
            dombody[0]["ipunitcost"] = "";
            dombody[0]["ipprice"] = "";
            dombody[0]["cbatch"] = "";
            dombody[0]["dmadedate"] = "";
            dombody[0]["imassdate"] = "";
            dombody[0]["ifquantity"] = "";
            dombody[0]["ifnum"] = "";
            dombody[0]["dvdate"] = "";
            dombody[0]["cvouchcode"] = "";
            dombody[0]["cinvouchcode"] = "";
            dombody[0]["cbvencode"] = "";
            dombody[0]["cvenname"] = "";
            dombody[0]["isoutquantity"] = "";
            dombody[0]["isoutnum"] = "";
            dombody[0]["cposition"] = "";
            dombody[0]["creplaceitem"] = "";
            dombody[0]["cposname"] = "";
            dombody[0]["citemcode"] = "";
            dombody[0]["cname"] = "";
            dombody[0]["citem_class"] = "";
            dombody[0]["itrids"] = "";
            dombody[0]["citemcname"] = "";
            dombody[0]["id"] = "";
            dombody[0]["icheckids"] = "";
            dombody[0]["impoids"] = "";
            dombody[0]["cbarcode"] = "";
            dombody[0]["cfree1"] = "";
            dombody[0]["cbatchproperty1"] = "";
            dombody[0]["cbatchproperty2"] = "";
            dombody[0]["cfree2"] = "";
            dombody[0]["cbatchproperty3"] = "";
            dombody[0]["cfree3"] = "";
            dombody[0]["cfree4"] = "";
            dombody[0]["cbatchproperty4"] = "";
            dombody[0]["cbatchproperty5"] = "";
            dombody[0]["cfree5"] = "";
            dombody[0]["cfree6"] = "";
            dombody[0]["cbatchproperty6"] = "";
            dombody[0]["cbatchproperty7"] = "";
            dombody[0]["cfree7"] = "";
            dombody[0]["cbatchproperty8"] = "";
            dombody[0]["cfree8"] = "";
            dombody[0]["cfree9"] = "";
            dombody[0]["cbatchproperty9"] = "";
            dombody[0]["cbatchproperty10"] = "";
            dombody[0]["cfree10"] = "";
            dombody[0]["cdefine22"] = "";
            dombody[0]["cdefine23"] = "";
            dombody[0]["cdefine24"] = "";
            dombody[0]["cdefine25"] = "";
            dombody[0]["cdefine36"] = "";
            dombody[0]["cdefine37"] = "";
            dombody[0]["cdefine26"] = "";
            dombody[0]["cdefine27"] = "";
            dombody[0]["cdefine28"] = "";
            dombody[0]["cdefine29"] = "";
            dombody[0]["cdefine30"] = "";
            dombody[0]["cdefine31"] = "";
            dombody[0]["cdefine32"] = "";
            dombody[0]["cdefine33"] = "";
            dombody[0]["cdefine34"] = "";
            dombody[0]["cdefine35"] = "";
            dombody[0]["cinvdefine1"] = "";
            dombody[0]["cinvdefine2"] = "";
            dombody[0]["cinvdefine3"] = "";
            dombody[0]["cinvdefine4"] = "";
            dombody[0]["cinvdefine5"] = "";
            dombody[0]["cinvdefine15"] = "";
            dombody[0]["cinvdefine6"] = "";
            dombody[0]["cinvdefine16"] = "";
            dombody[0]["cinvdefine7"] = "";
            dombody[0]["cinvdefine8"] = "";
            dombody[0]["cinvdefine9"] = "";
            dombody[0]["cinvdefine10"] = "";
            dombody[0]["cinvdefine11"] = "";
            dombody[0]["cinvdefine12"] = "";
            dombody[0]["cinvdefine13"] = "";
            dombody[0]["cinvdefine14"] = "";

            // A bare new object is passed as domPosition rather than a parameter object taken from
            // the broker.
            broker.AssignNormalValue("domPosition", new object());
            // cnnFrom is passed as null, so no connection object is handed to the API by this
            // caller.
            broker.AssignNormalValue("cnnFrom", null);
            // VouchId starts empty on input; the same name is read back with GetResult after a
            // successful Invoke.
            broker.AssignNormalValue("VouchId", "");
            // A fresh, empty XML document is created and handed to the broker as domMsg.
            MSXML2.IXMLDOMDocument2 revMsg = new MSXML2.DOMDocument();
            broker.AssignNormalValue("domMsg", revMsg);
            // This flag and the three below it are all false, and sAddedState is empty. Every one
            // of these plain arguments is fixed, so no call of this method varies them.
            broker.AssignNormalValue("bCheck", false);
            broker.AssignNormalValue("bBeforCheckStock", false);
            broker.AssignNormalValue("bIsRedVouch", false);
            broker.AssignNormalValue("sAddedState", "");
            broker.AssignNormalValue("bReMote", false);

            // Invoke sends the request with every value assigned above. A false result takes the
            // failure branch, and a true result takes the branch that reads the outputs. Each
            // branch ends with broker.Release().
            if (!broker.Invoke())
            {
                // GetException can return null. In that case nothing is printed, but control still
                // reaches Release below.
                Exception ex = broker.GetException();
                if (ex != null)
                {
                    // The system exception type is tested first and the business exception type
                    // second. An exception of any other type prints no type-specific line but
                    // still reaches the exception-string check.
                    if (ex is UFIDA.U8.U8MOMAPIFramework.MomSysException)
                    {
                        UFIDA.U8.U8MOMAPIFramework.MomSysException momSysEx = ex as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                        // Prints the system exception message with a fixed Chinese label.
                        Console.WriteLine("系统异常：" + momSysEx.Message);
                    }
                    else if (ex is UFIDA.U8.U8MOMAPIFramework.MomBizException)
                    {
                        UFIDA.U8.U8MOMAPIFramework.MomBizException momBizEx = ex as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                        // Prints the business exception message with a fixed Chinese label.
                        Console.WriteLine("API异常：" + momBizEx.Message);
                    }

                    // The broker's exception string is printed only when it is non-empty. This
                    // runs after either type-specific line, so both lines can appear.
                    string strEx = broker.GetExceptionString();
                    if (strEx.Length != 0)
                    {
                        Console.WriteLine("异常原因：" + strEx);
                    }
                }
                // Frees the broker on the failure path. Nothing is read from the broker after this
                // point.
                broker.Release();
            }
            else
            {
                // Convert.ToBoolean turns the untyped return value into a bool; a null return
                // value gives false.
                bool bReturn = Convert.ToBoolean(broker.GetReturnValue());
                // The as cast yields null when errMsg is not a string, and concatenating null adds
                // nothing. For example, a true return with errMsg "" prints "True".
                string strResult = broker.GetResult("errMsg") as string;
                Console.WriteLine(bReturn.ToString() + strResult);

                // The voucher id produced by the add is read through the VouchId output name. The
                // as cast gives null if that result is not a string.
                string voucherId = broker.GetResult("VouchId") as string;

                // Release comes after both GetResult reads on the success path, because results
                // are read from the broker before it is freed.
                broker.Release();
            }
        }
    }
}
