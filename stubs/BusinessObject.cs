// Stand-in for the ERP client framework's business object: a voucher's head or body as rows of
// field -> value.
using System;
using System.Collections.Generic;

namespace UFIDA.U8.U8APIFramework.Parameter
{
    public class BusinessObject
    {
        private readonly List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

        /// <summary>Setting it adds empty rows or drops the last ones.</summary>
        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                while (rows.Count < value) rows.Add(new Dictionary<string, object>());
                if (rows.Count > value) rows.RemoveRange(value, rows.Count - value);
            }
        }

        public Row this[int index]
        {
            get
            {
                if (index < 0 || index >= rows.Count)
                    throw new IndexOutOfRangeException("行号超出范围：" + index);
                return new Row(rows[index]);
            }
        }

        /// <summary>One row; a field never set reads as null.</summary>
        public class Row
        {
            internal readonly Dictionary<string, object> Fields;

            internal Row(Dictionary<string, object> fields)
            {
                Fields = fields;
            }

            public object this[string field]
            {
                get { return Fields.TryGetValue(field, out object value) ? value : null; }
                set { Fields[field] = value; }
            }
        }
    }
}
