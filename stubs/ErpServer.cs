// Stand-in for the ERP server that U8ApiBroker.Invoke talks to (a host program, not rebuilt).
// It keeps vouchers in a JSON file, the one that the environment variable ERP_DATA names
// (unset: erp-data.json in the system's temp folder), read at each call and written after each
// change: { "<kind>": [ { "Head": { "field": "text" }, "Body": [ { ... } ], "Audited": false } ] }.
// Values are kept as text; blank values are not kept. A voucher's key is its head "id"
// (PurchaseOrder: "poid"), whose operations give a refusal back as text, not as an exception.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using UFIDA.U8.U8APIFramework.Parameter;
using UFIDA.U8.U8MOMAPIFramework;

namespace UFIDA.U8.U8APIFramework
{
    internal static class ErpServer
    {
        internal class Voucher
        {
            public Dictionary<string, string> Head { get; set; } = new Dictionary<string, string>();
            public List<Dictionary<string, string>> Body { get; set; } = new List<Dictionary<string, string>>();
            public bool Audited { get; set; }
        }

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            WriteIndented = true,
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)
        };

        /// <summary>Runs the operation that the address U8API/&lt;kind&gt;/&lt;operation&gt; names.</summary>
        internal static object Run(string address, Dictionary<string, object> values, Dictionary<string, BusinessObject> bos)
        {
            string[] parts = address.Split('/');
            if (parts.Length != 3 || parts[0] != "U8API")
                throw new MomSysException("不支持的接口：" + address);
            string kind = parts[1];
            string keyField = kind == "PurchaseOrder" ? "poid" : "id";

            string path = Environment.GetEnvironmentVariable("ERP_DATA");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetTempPath(), "erp-data.json");
            Dictionary<string, List<Voucher>> store = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, List<Voucher>>>(File.ReadAllText(path), JsonOptions)
                : null;
            store = store ?? new Dictionary<string, List<Voucher>>();
            if (!store.TryGetValue(kind, out List<Voucher> vouchers))
                store[kind] = vouchers = new List<Voucher>();

            object result = true;
            values["errMsg"] = "";
            switch (kind + "/" + parts[2])
            {
                case "PuStoreIn/Add":
                case "checkvouch/Add":
                case "otherin/Add":
                    values["VouchId"] = Add(vouchers, keyField, bos);
                    break;
                case "PuStoreIn/Update":
                    Update(vouchers, keyField, bos);
                    break;
                case "PuStoreIn/Audit":
                    SetAudited(Find(vouchers, keyField, Text(values.GetValueOrDefault("VouchId"))), true);
                    break;
                case "PuStoreIn/CancelAudit":
                    SetAudited(Find(vouchers, keyField, Text(values.GetValueOrDefault("VouchId"))), false);
                    break;
                case "PuStoreIn/Load":
                    Load(vouchers, Text(values.GetValueOrDefault("sWhere")), bos);
                    return result;
                case "PurchaseOrder/VoucherSave":
                    result = Reason(() => values["curID"] = Convert.ToInt32(values.GetValueOrDefault("VoucherState")) == 1
                        ? Add(vouchers, keyField, bos)
                        : Update(vouchers, keyField, bos));
                    break;
                case "PurchaseOrder/ConfirmPO":
                    result = Reason(() => SetAudited(Find(vouchers, keyField, Head(bos).GetValueOrDefault(keyField)), true));
                    break;
                case "PurchaseOrder/CancelconfirmPo":
                    result = Reason(() => SetAudited(Find(vouchers, keyField, Head(bos).GetValueOrDefault(keyField)), false));
                    break;
                default:
                    throw new MomSysException("不支持的接口：" + address);
            }
            if (result is string reason && reason.Length > 0)
                return result;
            File.WriteAllText(path, JsonSerializer.Serialize(store, JsonOptions));
            return result;
        }

        /// <summary>Appends the voucher; a blank key becomes the largest stored key plus 1.</summary>
        private static string Add(List<Voucher> vouchers, string keyField, Dictionary<string, BusinessObject> bos)
        {
            Dictionary<string, string> head = Head(bos);
            if (!head.TryGetValue(keyField, out string key))
            {
                long largest = vouchers.Select(v => long.TryParse(v.Head.GetValueOrDefault(keyField), out long n) ? n : 0).DefaultIfEmpty(0).Max();
                head[keyField] = key = (largest + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (vouchers.Any(v => v.Head.GetValueOrDefault(keyField) == key))
            {
                throw new MomBizException("单据已存在：" + key);
            }
            vouchers.Add(new Voucher { Head = head, Body = Body(bos) ?? new List<Dictionary<string, string>>() });
            return key;
        }

        /// <summary>Overwrites the stored head values that are given, and the body when rows are given.</summary>
        private static string Update(List<Voucher> vouchers, string keyField, Dictionary<string, BusinessObject> bos)
        {
            Dictionary<string, string> head = Head(bos);
            string key = head.GetValueOrDefault(keyField);
            Voucher voucher = Find(vouchers, keyField, key);
            foreach (KeyValuePair<string, string> field in head)
                voucher.Head[field.Key] = field.Value;
            voucher.Body = Body(bos) ?? voucher.Body;
            return key;
        }

        /// <summary>Purchase orders give a refusal back as text: "" on success, else the reason.</summary>
        private static string Reason(Action operation)
        {
            try
            {
                operation();
                return "";
            }
            catch (MomBizException ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Fills DomHead and domBody with the first voucher whose head holds the value that
        /// sWhere ("field = value", the value bare, quoted or N-quoted) names.
        /// </summary>
        private static void Load(List<Voucher> vouchers, string where, Dictionary<string, BusinessObject> bos)
        {
            int equals = where.IndexOf('=');
            string field = where.Substring(0, equals).Trim();
            string value = where.Substring(equals + 1).Trim();
            if (value.StartsWith("N'"))
                value = value.Substring(1);
            value = value.Trim('\'');
            Voucher voucher = vouchers.FirstOrDefault(v => v.Head.GetValueOrDefault(field) == value)
                ?? throw new MomBizException("单据不存在：" + where);
            bos["DomHead"] = Rows(new List<Dictionary<string, string>> { voucher.Head });
            bos["domBody"] = Rows(voucher.Body);
        }

        private static BusinessObject Rows(List<Dictionary<string, string>> rows)
        {
            BusinessObject bo = new BusinessObject { RowCount = rows.Count };
            for (int i = 0; i < rows.Count; i++)
                foreach (KeyValuePair<string, string> field in rows[i])
                    bo[i][field.Key] = field.Value;
            return bo;
        }

        private static Voucher Find(List<Voucher> vouchers, string keyField, string key)
        {
            return vouchers.FirstOrDefault(v => v.Head.GetValueOrDefault(keyField) == key)
                ?? throw new MomBizException("单据不存在：" + key);
        }

        private static void SetAudited(Voucher voucher, bool audited)
        {
            if (voucher.Audited == audited)
                throw new MomBizException(audited ? "单据已审核" : "单据未审核");
            voucher.Audited = audited;
        }

        private static Dictionary<string, string> Head(Dictionary<string, BusinessObject> bos)
        {
            return bos.TryGetValue("DomHead", out BusinessObject bo) && bo.RowCount > 0 ? Kept(bo[0]) : new Dictionary<string, string>();
        }

        /// <summary>The body rows as given, blank ones too, or null when no body rows are given.</summary>
        private static List<Dictionary<string, string>> Body(Dictionary<string, BusinessObject> bos)
        {
            if (!bos.TryGetValue("domBody", out BusinessObject bo) || bo.RowCount == 0)
                return null;
            return Enumerable.Range(0, bo.RowCount).Select(i => Kept(bo[i])).ToList();
        }

        /// <summary>The row's values as text, blank ones left out.</summary>
        private static Dictionary<string, string> Kept(BusinessObject.Row row)
        {
            return row.Fields.Select(f => new KeyValuePair<string, string>(f.Key, Text(f.Value)))
                .Where(f => !string.IsNullOrEmpty(f.Value))
                .ToDictionary(f => f.Key, f => f.Value);
        }

        private static string Text(object value)
        {
            return value is DateTime date
                ? date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
