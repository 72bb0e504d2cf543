/*
 * Logs into the login COM component, then uses an API broker to fill parameter objects for two
 * voucher operations; a separate helper performs only the login. Each of the two procedures
 * creates the login object, calls Login with ref strings, and on failure prints ShareString and
 * releases the object. On success it wraps the session in an environment context, creates a broker
 * for a named API address, sets a voucher-type value and fills one head row and one body row
 * through GetBoParam. The stock-check procedure also sets the remaining named parameters, calls
 * Invoke and reports the result. Each call makes its own login, and the classes share no state.
 */
using MSXML2;
using System;
using System.Runtime.InteropServices;
using U8Login;
using UFIDA.U8.U8APIFramework.Parameter;
using UFIDA.U8.U8MOMAPIFramework;

namespace U8API
{
    /// <summary>
    /// Stateless holder of one static method that prepares parameters for the
    /// "U8API/PuStoreIn/Update" broker address; every value it sends is a literal written in the
    /// method.
    /// </summary>
    class PurchaseReceiptSync
    {
        /// <summary>
        /// The steps run in a fixed order: login, context, broker, head parameters, body
        /// parameters, then release of the broker and of the login object. Each step needs the
        /// object made by the one before it.
        /// </summary>
        public static void CGRKadd1()
        {
            // The COM class is resolved by its class id. If that class is not registered,
            // CreateInstance throws a COMException rather than returning null, so loginCOM is
            // never null after this line.
            U8Login.clsLogin loginCOM = (U8Login.clsLogin)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72A6FADA-FE26-46BD-A921-BFD1179C1E1E")));

            // The eight session values are declared as locals because Login takes every argument
            // by ref, and C# only passes assignable variables by ref. The COM call may also write
            // back into them.
            string accid = "AS";
            string cuserid = "(default)@999";
            string ccenterid = "2022";
            string userid = "demo01";
            string pwd = "YOUR_PASSWORD";
            string dBASE_DATE = "2022-03-14";
            string serverip = "172.21.192.253";
            string clientip = "";

            // A false return means the session was not opened, and ShareString then holds the
            // reason text. No broker exists yet on this path, so the login object is the only COM
            // reference to free before returning.
            if (!loginCOM.Login(ref accid, ref cuserid, ref ccenterid, ref userid, ref pwd, ref dBASE_DATE, ref serverip, ref clientip))
            {
                Console.WriteLine("登陆失败，原因：" + loginCOM.ShareString);
                Marshal.FinalReleaseComObject(loginCOM);
                return;
            }

            // The context carries the logged-in session to the broker. It must be filled before
            // the broker is constructed, because the broker constructor receives the context.
            UFIDA.U8.U8APIFramework.U8EnvContext u8Ctx = new UFIDA.U8.U8APIFramework.U8EnvContext();
            u8Ctx.U8Login = loginCOM;

            // The address string picks the API operation the broker is bound to. The broker then
            // exposes that operation's parameters by name.
            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/PuStoreIn/Update");
            UFIDA.U8.U8APIFramework.U8ApiBroker broker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, u8Ctx);

            // sVouchType is a plain named parameter, set with AssignNormalValue instead of through
            // a business object.
            broker.AssignNormalValue("sVouchType", 1);


            // GetBoParam looks up the DomHead parameter by name. RowCount gives it a single row,
            // and every field write below goes to row 0.
            BusinessObject bo = broker.GetBoParam("DomHead");
            bo.RowCount = 1;
            bo[0]["id"] = "";
            bo[0]["bomfirst"] = "0";
            bo[0]["ccode"] = "WGRKD2203080001";
            // Convert.ToDateTime and Convert.ToDecimal parse their literals with the current
            // thread culture, so the separators in the text are read by that culture's rules.
            bo[0]["ddate"] = Convert.ToDateTime("2022-03-14 00:00:00.000");
            bo[0]["iverifystate"] = 0;
            bo[0]["iswfcontrolled"] = 0;
            bo[0]["cvenabbname"] = "";
            bo[0]["cbustype"] = "普通采购";
            bo[0]["cmaker"] = "demo02";
            bo[0]["iexchrate"] = Convert.ToDecimal("1.0000");
            bo[0]["cexch_name"] = "人民币";
            bo[0]["ufts"] = "";
            bo[0]["bpufirst"] = "0";
            bo[0]["cvencode"] = "100005";
            bo[0]["cvouchtype"] = "01";
            bo[0]["cwhcode"] = "01";
            bo[0]["brdflag"] = 1;
            bo[0]["csource"] = "采购到货单";
            // Here and in many body fields the value is the four-character text "NULL", not a null
            // reference. It is passed as text, and the API decides what it means.
            bo[0]["iflowid"] = "NULL";
            bo[0]["cflowname"] = "NULL";
            // The head barcode text is the prefix of the body barcode. The body row adds "|1",
            // which repeats that row's irowno value of "1".
            bo[0]["csysbarcode"] = "||st01|11220300005";
            bo[0]["chinvsn"] = "NULL";
            bo[0]["cmodifyperson"] = "";
            bo[0]["dmodifydate"] = "";
            bo[0]["dnmaketime"] = "";
            bo[0]["dnmodifytime"] = "";
            bo[0]["dnverifytime"] = "";
            bo[0]["cwhname"] = "";
            bo[0]["cordercode"] = "";
            bo[0]["carvcode"] = "";
            bo[0]["ireturncount"] = "";
            bo[0]["cbuscode"] = "";
            bo[0]["cdepname"] = "";
            bo[0]["cpersonname"] = "";
            bo[0]["darvdate"] = "";
            bo[0]["cptname"] = "";
            bo[0]["crdname"] = "";
            bo[0]["dveridate"] = "";
            bo[0]["cvenpuomprotocol"] = "";
            bo[0]["cvenpuomprotocolname"] = "";
            bo[0]["dcreditstart"] = "";
            bo[0]["icreditperiod"] = "";
            bo[0]["dgatheringdate"] = "";
            bo[0]["bcredit"] = "";
            bo[0]["cvenfullname"] = "";
            bo[0]["cmemo"] = "zz333333333333";
            bo[0]["chandler"] = "";
            bo[0]["caccounter"] = "";
            bo[0]["ipresent"] = "";
            bo[0]["itaxrate"] = "";
            bo[0]["isalebillid"] = "";
            bo[0]["ipurorderid"] = "";
            bo[0]["ipurarriveid"] = "";
            bo[0]["iarriveid"] = "";

            bo[0]["dchkdate"] = "";
            bo[0]["iavaquantity"] = "";
            bo[0]["iavanum"] = "";
            bo[0]["ipresentnum"] = "";
            bo[0]["gspcheck"] = "";
            bo[0]["cchkperson"] = "";
            bo[0]["cchkcode"] = "";
            bo[0]["vt_id"] = "";
            bo[0]["cdepcode"] = "";
            bo[0]["cbillcode"] = "";
            bo[0]["cptcode"] = "01";
            bo[0]["cpersoncode"] = "";
            bo[0]["crdcode"] = "101";
            bo[0]["isafesum"] = "";
            bo[0]["ilowsum"] = "";
            bo[0]["cdefine16"] = "";
            bo[0]["itopsum"] = "";
            bo[0]["iproorderid"] = "";
            bo[0]["bisstqc"] = "";
            bo[0]["cdefine1"] = "";
            bo[0]["cdefine2"] = "";
            bo[0]["cdefine3"] = "";
            bo[0]["cdefine4"] = "";
            bo[0]["idiscounttaxtype"] = "";
            bo[0]["cdefine5"] = "";
            bo[0]["cdefine6"] = "";
            bo[0]["cdefine7"] = "";
            bo[0]["cdefine8"] = "";
            bo[0]["cdefine9"] = "";
            bo[0]["cdefine10"] = "";
            bo[0]["cdefine11"] = "";
            bo[0]["cdefine12"] = "";
            bo[0]["cdefine13"] = "";
            bo[0]["cdefine14"] = "";
            bo[0]["cdefine15"] = "";


            // The body parameter is fetched by its own name, "domBody", which is spelled with a
            // lowercase first letter, unlike "DomHead". The lookup key must match the broker's
            // parameter name exactly.
            BusinessObject bo1 = broker.GetBoParam("domBody");
            // One body row, the only one filled in here.
            bo1.RowCount = 1;
            bo1[0]["autoid"] = "";
            bo1[0]["id"] = "";
            // The stock-check body row uses this same inventory code.
            bo1[0]["cinvcode"] = "2001603644";
            bo1[0]["cinvm_unit"] = "NULL";
            // Quantity is passed as a decimal of 1. Most other numeric body fields are sent as
            // empty strings.
            bo1[0]["iquantity"] = Convert.ToDecimal("1.0000000000");
            // editprop "A" is also set on the stock-check body row. The broker receives it as
            // text.
            bo1[0]["editprop"] = "A";
            bo1[0]["iMatSettleState"] = 0;
            bo1[0]["creworkmocode"] = "NULL";
            bo1[0]["ireworkmodetailsid"] = "NULL";
            bo1[0]["iproducttype"] = "NULL";
            bo1[0]["cmaininvcode"] = "NULL";
            bo1[0]["imainmodetailsid"] = "NULL";
            bo1[0]["isharematerialfee"] = "NULL";
            bo1[0]["cinvouchtype"] = "NULL";
            bo1[0]["idebitids"] = "NULL";
            bo1[0]["imergecheckautoid"] = "NULL";
            bo1[0]["outcopiedquantity"] = "NULL";
            bo1[0]["iOldPartId"] = "NULL";
            bo1[0]["fOldQuantity"] = "NULL";
            bo1[0]["cbsysbarcode"] = "||st01|11220300005|1";
            bo1[0]["cbmemo"] = "7777";
            bo1[0]["iFaQty"] = "NULL";
            bo1[0]["isTax"] = "NULL";
            // irowno is sent as the string "1", not as an integer. The body barcode suffix above
            // repeats the same number.
            bo1[0]["irowno"] = "1";
            bo1[0]["cbinvsn"] = "NULL";
            bo1[0]["strowguid"] = "NULL";
            bo1[0]["cplanlotcode"] = "NULL";
            bo1[0]["taskguid"] = "NULL";
            bo1[0]["bgift"] = "0";
            bo1[0]["cinvaddcode"] = "";
            bo1[0]["cinvname"] = "";
            bo1[0]["cinvstd"] = "";
            bo1[0]["cinva_unit"] = "";
            bo1[0]["bservice"] = "";
            bo1[0]["cinvccode"] = "";
            bo1[0]["iinvexchrate"] = "";
            bo1[0]["binvbatch"] = "";
            bo1[0]["inum"] = "";
            bo1[0]["cbatch"] = "";
            bo1[0]["cfree1"] = "";
            bo1[0]["cbatchproperty1"] = "";
            bo1[0]["cbatchproperty2"] = "";
            bo1[0]["cfree2"] = "";
            bo1[0]["iaprice"] = "";
            bo1[0]["ipunitcost"] = "";
            bo1[0]["ipprice"] = "";
            bo1[0]["dvdate"] = "";
            bo1[0]["cvouchcode"] = "";
            bo1[0]["iunitcost"] = "";
            bo1[0]["iflag"] = "1";
            bo1[0]["dsdate"] = "";
            bo1[0]["itax"] = "";
            bo1[0]["isnum"] = "";
            bo1[0]["imoney"] = "";
            bo1[0]["isoutquantity"] = "";
            bo1[0]["isoutnum"] = "";
            bo1[0]["ifnum"] = "";
            bo1[0]["ifquantity"] = "";
            bo1[0]["iprice"] = "";
            bo1[0]["binvtype"] = "";
            bo1[0]["cdefine22"] = "";
            bo1[0]["cdefine23"] = "";
            bo1[0]["cdefine24"] = "";
            bo1[0]["cdefine25"] = "";
            bo1[0]["cdefine26"] = "";
            bo1[0]["cdefine27"] = "";
            bo1[0]["isquantity"] = "";
            bo1[0]["iposid"] = "";
            bo1[0]["facost"] = "";
            bo1[0]["citemcode"] = "";
            bo1[0]["citem_class"] = "";
            bo1[0]["cbatchproperty3"] = "";
            bo1[0]["cfree3"] = "";
            bo1[0]["cfree4"] = "";
            bo1[0]["cbatchproperty4"] = "";
            bo1[0]["cbatchproperty5"] = "";
            bo1[0]["cfree5"] = "";
            bo1[0]["cfree6"] = "";
            bo1[0]["cbatchproperty6"] = "";
            bo1[0]["cbatchproperty7"] = "";
            bo1[0]["cfree7"] = "";
            bo1[0]["cfree8"] = "";
            bo1[0]["cbatchproperty8"] = "";
            bo1[0]["cbatchproperty9"] = "";
            bo1[0]["cfree9"] = "";
            bo1[0]["cfree10"] = "";
            bo1[0]["cbatchproperty10"] = "";
            bo1[0]["cdefine28"] = "";
            bo1[0]["cdefine29"] = "";
            bo1[0]["cdefine30"] = "";
            bo1[0]["cdefine31"] = "";
            bo1[0]["cdefine32"] = "";
            bo1[0]["cdefine33"] = "";
            bo1[0]["cdefine34"] = "";
            bo1[0]["cdefine35"] = "";
            bo1[0]["cdefine36"] = "";
            bo1[0]["cdefine37"] = "";
            bo1[0]["cinvdefine4"] = "";
            bo1[0]["cinvdefine5"] = "";
            bo1[0]["cinvdefine6"] = "";
            bo1[0]["cinvdefine7"] = "";
            bo1[0]["cinvdefine8"] = "";
            bo1[0]["cinvdefine9"] = "";
            bo1[0]["cinvdefine10"] = "";
            bo1[0]["cinvdefine11"] = "";
            bo1[0]["cinvdefine12"] = "";
            bo1[0]["cinvdefine13"] = "";
            bo1[0]["cinvdefine14"] = "";
            bo1[0]["cinvdefine15"] = "";
            bo1[0]["cinvdefine16"] = "";
            bo1[0]["cbarcode"] = "";
            bo1[0]["inquantity"] = "";
            bo1[0]["innum"] = "";
            bo1[0]["impoids"] = "";
            bo1[0]["icheckids"] = "";
            bo1[0]["iomodid"] = "";
            bo1[0]["isodid"] = "";
            bo1[0]["cbvencode"] = "";
            bo1[0]["cvenname"] = "";
            bo1[0]["imassdate"] = "";
            bo1[0]["dmadedate"] = "";
            bo1[0]["cassunit"] = "";
            bo1[0]["iarrsid"] = "";
            bo1[0]["corufts"] = "";
            bo1[0]["cposname"] = "";
            bo1[0]["cgspstate"] = "";
            bo1[0]["scrapufts"] = "";
            bo1[0]["icheckidbaks"] = "";
            bo1[0]["irejectids"] = "";
            bo1[0]["dcheckdate"] = "";
            bo1[0]["dmsdate"] = "";
            bo1[0]["cmassunit"] = "";
            bo1[0]["ccheckcode"] = "";
            bo1[0]["crejectcode"] = "";
            bo1[0]["csocode"] = "";
            bo1[0]["cvmivencode"] = "";
            bo1[0]["cvmivenname"] = "";
            bo1[0]["bvmiused"] = "";
            bo1[0]["ivmisettlequantity"] = "";
            bo1[0]["ivmisettlenum"] = "";
            bo1[0]["cbarvcode"] = "";
            bo1[0]["dbarvdate"] = "";
            bo1[0]["cdemandmemo"] = "";
            bo1[0]["iordertype"] = "";
            bo1[0]["iorderdid"] = "";
            bo1[0]["iordercode"] = "";
            bo1[0]["iorderseq"] = "";
            bo1[0]["iexpiratdatecalcu"] = "";
            bo1[0]["cexpirationdate"] = "";
            bo1[0]["dexpirationdate"] = "";
            bo1[0]["cciqbookcode"] = "";
            bo1[0]["ibondedsumqty"] = "";
            bo1[0]["iimosid"] = "";
            bo1[0]["iimbsid"] = "";
            bo1[0]["ccheckpersonname"] = "";
            bo1[0]["ccheckpersoncode"] = "";
            bo1[0]["cpoid"] = "";
            bo1[0]["strcontractid"] = "";
            bo1[0]["strcode"] = "";
            bo1[0]["cveninvcode"] = "";
            bo1[0]["cveninvname"] = "";
            bo1[0]["isotype"] = "";
            bo1[0]["isumbillquantity"] = "";
            bo1[0]["cbaccounter"] = "";
            bo1[0]["bcosting"] = "";
            bo1[0]["impcost"] = "";
            bo1[0]["ioritaxcost"] = "";
            bo1[0]["ioricost"] = "";
            bo1[0]["iorimoney"] = "";
            bo1[0]["ioritaxprice"] = "";
            bo1[0]["iorisum"] = "";
            bo1[0]["itaxrate"] = "";
            bo1[0]["itaxprice"] = "";
            bo1[0]["isum"] = "";
            bo1[0]["btaxcost"] = "";
            bo1[0]["imaterialfee"] = "";
            bo1[0]["iprocesscost"] = "";
            bo1[0]["iprocessfee"] = "";
            bo1[0]["ismaterialfee"] = "";
            bo1[0]["isprocessfee"] = "";
            bo1[0]["isoseq"] = "";
            bo1[0]["cinvdefine1"] = "";
            bo1[0]["cinvdefine2"] = "";
            bo1[0]["cinvdefine3"] = "";
            bo1[0]["creplaceitem"] = "";
            bo1[0]["cposition"] = "";
            bo1[0]["itrids"] = "";
            bo1[0]["cname"] = "";
            bo1[0]["citemcname"] = "";
            bo1[0]["cinvouchcode"] = "";
            bo1[0]["iinvsncount"] = "";
            // The broker is released first and the login object after it, because the broker's
            // context still refers to the login. FinalReleaseComObject sets the wrapper's
            // reference count to zero, and any later call through loginCOM, including through
            // u8Ctx, throws InvalidComObjectException.
            broker.Release();
            Marshal.FinalReleaseComObject(loginCOM);



        }
    }


    internal class CheckStub
    {
    }
    /// <summary>
    /// Holds one static method that fills and invokes the "U8API/checkvouch/Add" operation and
    /// prints the outcome to the console.
    /// </summary>
    public class Pandian
    {
        /// <summary>
        /// Runs the same login and context steps as the receipt method, using its own copy of the
        /// session literals, so a change to the account or server must be made in each place. It
        /// then fills one head row and one body row and calls Invoke once.
        /// </summary>
        public static void AddStockCheck()
        {
            U8Login.clsLogin loginCOM = (U8Login.clsLogin)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72A6FADA-FE26-46BD-A921-BFD1179C1E1E")));

            string accid = "AS";
            string cuserid = "(default)@999";
            string ccenterid = "2022";
            string userid = "demo01";
            string pwd = "YOUR_PASSWORD";
            string dBASE_DATE = "2022-03-16";
            string serverip = "172.21.192.253";
            string clientip = "";

            // On failure the login object is released and the method returns before any broker
            // exists. Success leads to the single Invoke further down.
            if (!loginCOM.Login(ref accid, ref cuserid, ref ccenterid, ref userid, ref pwd, ref dBASE_DATE, ref serverip, ref clientip))
            {
                Console.WriteLine("登陆失败，原因：" + loginCOM.ShareString);
                Marshal.FinalReleaseComObject(loginCOM);
                return;
            }

            UFIDA.U8.U8APIFramework.U8EnvContext u8Ctx = new UFIDA.U8.U8APIFramework.U8EnvContext();
            u8Ctx.U8Login = loginCOM;

            UFIDA.U8.U8APIFramework.U8ApiAddress address = new UFIDA.U8.U8APIFramework.U8ApiAddress("U8API/checkvouch/Add");
            UFIDA.U8.U8APIFramework.U8ApiBroker broker = new UFIDA.U8.U8APIFramework.U8ApiBroker(address, u8Ctx);
            // Here sVouchType is given as the string "18", not as a number.
            broker.AssignNormalValue("sVouchType", "18");

            BusinessObject bo = broker.GetBoParam("DomHead");
            bo.RowCount = 1;
            bo[0]["id"] = "";
            // The voucher code and both head dates are literals, and dcvdate and dacdate receive
            // the same value.
            bo[0]["ccvcode"] = "C2204002";
            bo[0]["dcvdate"] = Convert.ToDateTime("2022-04-05 00:00:00.000");
            bo[0]["dacdate"] = Convert.ToDateTime("2022-04-05 00:00:00.000");
            // The warehouse is given both as a name here and as the code "01" in cwhcode, and both
            // are sent.
            bo[0]["cwhname"] = "成品仓";
            bo[0]["cmodifyperson"] = "";
            bo[0]["dmodifydate"] = "";
            bo[0]["dnmaketime"] = "";
            bo[0]["dnmodifytime"] = "";
            bo[0]["dnverifytime"] = "";
            bo[0]["dveridate"] = "";
            bo[0]["ccvperiod"] = "";
            bo[0]["bposcheck"] = "";
            bo[0]["ireturncount"] = "";
            bo[0]["iverifystate"] = "";
            bo[0]["iswfcontrolled"] = "";
            bo[0]["crdname_1"] = "";
            bo[0]["crdname"] = "";
            bo[0]["cdepname"] = "";
            bo[0]["cpersonname"] = "";
            bo[0]["ccvmemo"] = "";
            bo[0]["cmaker"] = "";
            bo[0]["caccounter"] = "";
            bo[0]["csource"] = "";
            bo[0]["ccvtype"] = "";
            bo[0]["ufts"] = "";
            bo[0]["cposition"] = "";
            bo[0]["ccvbatch"] = "";
            bo[0]["cirdcode"] = "";
            bo[0]["isafesum"] = "";
            bo[0]["ilowsum"] = "";
            bo[0]["itopsum"] = "";
            bo[0]["cpersoncode"] = "";
            bo[0]["cwhcode"] = "01";
            bo[0]["cdepcode"] = "";
            bo[0]["cordcode"] = "";
            bo[0]["cposname"] = "";
            bo[0]["vt_id"] = "";
            bo[0]["btransflag"] = "";
            bo[0]["iavaquantity"] = "";
            bo[0]["iavanum"] = "";
            bo[0]["ipresentnum"] = "";
            bo[0]["ipresent"] = "";
            bo[0]["cdefine1"] = "";
            bo[0]["cdefine2"] = "";
            bo[0]["cdefine3"] = "";
            bo[0]["cdefine4"] = "";
            bo[0]["cdefine5"] = "";
            bo[0]["cdefine6"] = "";
            bo[0]["cdefine7"] = "";
            bo[0]["cdefine8"] = "";
            bo[0]["cdefine9"] = "";
            bo[0]["cdefine10"] = "";
            bo[0]["cdefine11"] = "";
            bo[0]["cdefine12"] = "";
            bo[0]["cdefine13"] = "";
            bo[0]["cdefine14"] = "";
            bo[0]["cdefine15"] = "";
            bo[0]["cdefine16"] = "";


            // Filling rows only sets values on the broker's parameter objects. The broker does
            // nothing with them until Invoke is called.
            BusinessObject bo1 = broker.GetBoParam("domBody");
            // As with the receipt body, one row is allocated and gets values.
            bo1.RowCount = 1;
            bo1[0]["autoid"] = "";
            bo1[0]["cinvcode"] = "2001603644";
            bo1[0]["editprop"] = "A";
            bo1[0]["isodid"] = "";
            bo1[0]["cbvencode"] = "";
            bo1[0]["cvenname"] = "";
            bo1[0]["imassdate"] = "";
            bo1[0]["cassunit"] = "";
            bo1[0]["dmadedate"] = "";
            bo1[0]["corufts"] = "";
            bo1[0]["icvjustnum"] = "";
            bo1[0]["icvjustquantity"] = "";
            bo1[0]["cinvaddcode"] = "";
            bo1[0]["cmassunit"] = "";
            bo1[0]["csocode"] = "";
            bo1[0]["cposname"] = "";
            bo1[0]["cvmivencode"] = "";
            bo1[0]["cvmivenname"] = "";
            bo1[0]["cinvname"] = "";
            bo1[0]["cinvstd"] = "";
            bo1[0]["cfree1"] = "";
            bo1[0]["cfree3"] = "";
            bo1[0]["cfree4"] = "";
            bo1[0]["cfree5"] = "";
            bo1[0]["cfree6"] = "";
            bo1[0]["cfree7"] = "";
            bo1[0]["cfree8"] = "";
            bo1[0]["cfree9"] = "";
            bo1[0]["cfree10"] = "";
            bo1[0]["cfree2"] = "";
            bo1[0]["cdemandmemo"] = "";
            bo1[0]["iexpiratdatecalcu"] = "";
            bo1[0]["cexpirationdate"] = "";
            bo1[0]["dexpirationdate"] = "";
            bo1[0]["ccvbatch"] = "";
            bo1[0]["isoseq"] = "";
            bo1[0]["isotype"] = "";
            bo1[0]["cinvm_unit"] = "";
            bo1[0]["iinvexchrate"] = "";
            bo1[0]["icvnum"] = "";
            bo1[0]["iadinquantity"] = "";
            bo1[0]["iadinnum"] = "";
            bo1[0]["iadoutquantity"] = "";
            bo1[0]["iadoutnum"] = "";
            bo1[0]["iallowwaste"] = "";
            bo1[0]["iactualwaste"] = "";
            bo1[0]["icvquantity"] = "";
            bo1[0]["cinvdefine13"] = "";
            bo1[0]["cinvdefine14"] = "";
            bo1[0]["icvcnum"] = "";
            bo1[0]["cinva_unit"] = "";
            bo1[0]["icvcquantity"] = "";
            bo1[0]["ykjs"] = "";
            bo1[0]["yksl"] = "";
            bo1[0]["cdefine22"] = "";
            bo1[0]["cdefine28"] = "";
            bo1[0]["cdefine29"] = "";
            bo1[0]["cdefine30"] = "";
            bo1[0]["cdefine31"] = "";
            bo1[0]["cdefine32"] = "";
            bo1[0]["cdefine33"] = "";
            bo1[0]["cinvdefine4"] = "";
            bo1[0]["cinvdefine5"] = "";
            bo1[0]["cinvdefine6"] = "";
            bo1[0]["cinvdefine7"] = "";
            bo1[0]["cinvdefine8"] = "";
            bo1[0]["cinvdefine9"] = "";
            bo1[0]["cinvdefine10"] = "";
            bo1[0]["cinvdefine11"] = "";
            bo1[0]["cinvdefine12"] = "";
            bo1[0]["ijhdj"] = "";
            bo1[0]["cdefine23"] = "";
            bo1[0]["ijhje"] = "";
            bo1[0]["ccvreason"] = "";
            bo1[0]["cdefine24"] = "";
            bo1[0]["isjdj"] = "";
            bo1[0]["cdefine25"] = "";
            bo1[0]["isjje"] = "";
            bo1[0]["ccvcode"] = "";
            bo1[0]["cdefine26"] = "";
            bo1[0]["cbarcode"] = "";
            bo1[0]["cinvouchcode"] = "";
            bo1[0]["cdefine27"] = "";
            bo1[0]["rdsid"] = "";
            bo1[0]["citemcode"] = "";
            bo1[0]["cdefine34"] = "";
            bo1[0]["cdefine35"] = "";
            bo1[0]["cname"] = "";
            bo1[0]["ddisdate"] = "";
            bo1[0]["citem_class"] = "";
            bo1[0]["cdefine36"] = "";
            bo1[0]["cdefine37"] = "";
            bo1[0]["cinvdefine15"] = "";
            bo1[0]["cinvdefine16"] = "";
            bo1[0]["citemcname"] = "";
            bo1[0]["cposition"] = "";
            bo1[0]["creplaceitem"] = "";
            bo1[0]["cinvdefine1"] = "";
            bo1[0]["cinvdefine2"] = "";
            bo1[0]["cinvdefine3"] = "";
            // Three named parameters are set to null, including VouchId, which the success branch
            // then reads back by the same name through GetResult.
            broker.AssignNormalValue("domPosition", null);
            broker.AssignNormalValue("cnnFrom", null);
            broker.AssignNormalValue("VouchId", null);
            // domMsg gets a new, empty MSXML DOMDocument. It is the only use of the MSXML2 import
            // in the file.
            DOMDocument msg = new DOMDocument();
            broker.AssignNormalValue("domMsg", msg);
            // All four flags are false and sAddedState is an empty string. Each is a plain named
            // value, like sVouchType.
            broker.AssignNormalValue("bCheck", false);
            broker.AssignNormalValue("bBeforCheckStock", false);
            broker.AssignNormalValue("bIsRedVouch", false);
            broker.AssignNormalValue("sAddedState", "");
            broker.AssignNormalValue("bReMote", false);
            // When Invoke returns false, the details come from GetException and
            // GetExceptionString. When it returns true, the results come from GetReturnValue and
            // GetResult. Both branches end with Release, and the broker must not be used after
            // that. The login object is freed after the broker.
            if (!broker.Invoke())
            {
                // GetException may return null. In that case nothing is printed, and the branch
                // only releases the broker.
                Exception exception = broker.GetException();
                if (exception != null)
                {
                    // The system-exception type is tested first and the business-exception type
                    // second. An exception of any other type prints no type line, only the
                    // exception string below if there is one.
                    if (exception is UFIDA.U8.U8MOMAPIFramework.MomSysException)
                    {
                        UFIDA.U8.U8MOMAPIFramework.MomSysException mse = exception as UFIDA.U8.U8MOMAPIFramework.MomSysException;
                        Console.WriteLine("系统异常：" + mse.Message);
                    }
                    else if (exception is UFIDA.U8.U8MOMAPIFramework.MomBizException)
                    {
                        UFIDA.U8.U8MOMAPIFramework.MomBizException mbe = exception as UFIDA.U8.U8MOMAPIFramework.MomBizException;
                        Console.WriteLine("API异常：" + mbe.Message);
                    }
                    // An empty exception string prints nothing. Otherwise the text follows its
                    // label prefix.
                    string msgStr = broker.GetExceptionString();
                    if (msgStr.Length != 0)
                    {
                        Console.WriteLine("异常原因：" + msgStr);
                    }
                }
                broker.Release();
            }
            else
            {
                // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text "True"
                // or "False". For example, a returned 0 becomes false.
                bool success = Convert.ToBoolean(broker.GetReturnValue());
                // The "as String" casts give null when a result is missing or not a string, so
                // errMsg and strReturnValue may be null. String concatenation treats null as
                // empty.
                string errMsg = broker.GetResult("errMsg") as String;
                string strReturnValue = broker.GetResult("VouchId") as String;
                if (!success)
                {
                    // The flag and the message are joined with no separator. For example, false
                    // with errMsg "x" prints "Falsex", and false with a null errMsg prints
                    // "False".
                    Console.WriteLine(success.ToString() + errMsg);
                }
                broker.Release();
            }
            // The login object is freed only after Release has run on whichever branch was taken,
            // so the broker never outlives the session it was built on.
            Marshal.FinalReleaseComObject(loginCOM);


        }
    }
    /// <summary>
    /// Stateless holder of a login helper that does not create a context or a broker itself.
    /// </summary>
    public class PublicW
    {
        /// <summary>
        /// This creates the login COM object and logs in with fixed values. On failure it prints
        /// the reason from ShareString, releases the object and returns null.
        /// </summary>
        public static clsLogin Login()
        {
            // The COM creation and the session literals match those in the two procedures above,
            // and each use of this helper makes a new login object.
            U8Login.clsLogin loginCOM = (U8Login.clsLogin)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72A6FADA-FE26-46BD-A921-BFD1179C1E1E")));
            string accid = "AS";
            string cuserid = "(default)@999";
            string ccenterid = "2022";
            string userid = "demo01";
            string pwd = "YOUR_PASSWORD";
            string dBASE_DATE = "2022-03-16";
            string serverip = "172.21.192.253";
            string clientip = "";
            // Login again takes its eight arguments by ref, which is why the values are held in
            // local variables.
            if (!loginCOM.Login(ref accid, ref cuserid, ref ccenterid, ref userid, ref pwd, ref dBASE_DATE, ref serverip, ref clientip))
            {
                Console.WriteLine("登陆失败，原因：" + loginCOM.ShareString);
                Marshal.FinalReleaseComObject(loginCOM);
                // Callers must test for null before putting the result into a context, because a
                // failed login has already been released here.
                return null;
            }
            // The caller owns the returned object and must call FinalReleaseComObject on it once
            // every broker using it has been released.
            return loginCOM;
        }
    }

}
