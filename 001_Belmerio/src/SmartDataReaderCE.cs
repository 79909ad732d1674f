/*
 * Wraps a SqlCeDataReader so typed reads by column name turn database NULL into a fixed value
 * instead of throwing: 0 for numbers, false, an empty string, or DateTime.MinValue. Each getter
 * resolves the column ordinal, tests IsDBNull, then reads the value by name. Read advances the
 * wrapped reader and Close ends it, after which every other member meets a null reader.
 */
using System;
using System.Data.SqlServerCe;

namespace Belmerio
{
    /// <summary>
    /// Zepoduje bezne SqlDataReader aby dokazal prevest data typu NULL na neco vhodneho.
    /// Jde pouzit pro SqlCe
    /// </summary>
    public sealed class SmartDataReaderCE
    {
        private SqlCeDataReader reader;
        DateTime defaultDate;

        public SmartDataReaderCE(SqlCeDataReader reader)
        {
            this.defaultDate = DateTime.MinValue;
            this.reader = reader;
        }

        public int GetInt32(string column)
        {
            // Unboxing needs the column to hold exactly an Int32; a value of another numeric type
            // throws InvalidCastException.
            int result = reader.IsDBNull(reader.GetOrdinal(column)) ? 0 : (int)reader[column];            
            return result;
        }

        public Int16 GetInt16(string column)
        {
            Int16 result = reader.IsDBNull(reader.GetOrdinal(column)) ? (Int16)0 : (Int16)reader[column];            
            return result;
        }

        public float GetFloat(string column)
        {
            // Goes through the value's text, so any numeric column type works as long as
            // float.Parse accepts that text under the current culture.
            float result = reader.IsDBNull(reader.GetOrdinal(column)) ? 0f : float.Parse(reader[column].ToString());
            return result;
        }

        public bool GetBoolean(string column)
        {
            bool result = reader.IsDBNull(reader.GetOrdinal(column)) ? false : (bool)reader[column];
            return result;
        }

        public string GetString(string column)
        {
            return GetString(column, false);
        }
        public string GetString(string column,bool NoTrim)
        {
            // NULL becomes an empty string, and trimming applies to it and to real text alike, so
            // "  ab " comes back as "ab" unless NoTrim is true.
            string result = reader.IsDBNull(reader.GetOrdinal(column)) ? null : reader[column].ToString();
            if (result == null) result = "";
            if (NoTrim)
            {
                return result;
            }
            return result.Trim();
        }

        public DateTime GetDateTime(string column)
        {
            DateTime result = reader.IsDBNull(reader.GetOrdinal(column)) ? defaultDate : (DateTime)reader[column];
            return result;
        }

        public bool Read()
        {
            return this.reader.Read();
        }

        public void Close()
        {
            try
            {
                // Errors from closing or disposing are swallowed; the field is set to null only if
                // both calls succeed.
                this.reader.Close(); this.reader.Dispose(); this.reader = null;
            }
            catch { }
        }
    }
}
