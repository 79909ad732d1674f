using System;

namespace Belmerio
{
    public sealed class SmartDataReader
    {
        //
        // Holds the date returned for DateTime columns that contain a NULL value.
        //
        private DateTime defaultDate;
        //
        // Holds the OleDb data reader passed to the constructor.
        //
        private System.Data.OleDb.OleDbDataReader reader;

        //
        // Default constructor. Accepts an instance of an Ado.Net DataReader object.
        //
        public SmartDataReader(System.Data.OleDb.OleDbDataReader reader)
        {
            // DateTime.MinValue is what GetDateTime returns for NULL columns. Callers compare
            // against it to detect a missing date.
            defaultDate = DateTime.MinValue;
            this.reader = reader;
        }

        //
        // Retrieves the Int32 value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns 0 when the specified column contains a NULL value.
        //
        public int GetInt32(string column)
        {
            // The direct cast unboxes, so it throws InvalidCastException if the column's stored
            // type is not exactly Int32.
            int value = reader.IsDBNull(reader.GetOrdinal(column)) ? default(int) : (int)reader[column];

            return value;
        }

        //
        // Retrieves the Int16 value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns 0 when the specified column contains a NULL value.
        //
        public short GetInt16(string column)
        {
            // As with GetInt32, the column must hold an Int16 exactly, or the cast throws.
            short value = reader.IsDBNull(reader.GetOrdinal(column)) ? default(short) : (short)reader[column];

            return value;
        }

        //
        // Retrieves the Float value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns 0 when the specified column contains a NULL value.
        //
        public float GetFloat(string column)
        {
            // This goes through ToString and float.Parse, so it uses the current culture's decimal
            // separator and accepts any numeric column type that round-trips as text in that
            // culture.
            float value = reader.IsDBNull(reader.GetOrdinal(column)) ? default(float) : float.Parse(reader[column].ToString());

            return value;
        }

        //
        // Retrieves the Boolean value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns False when the specified column contains a NULL value.
        //
        public bool GetBoolean(string column)
        {
            bool value = reader.IsDBNull(reader.GetOrdinal(column)) ? default(bool) : (bool)reader[column];

            return value;
        }

        //
        // Retrieves the String value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns an empty string when the specified column contains a NULL value.
        //
        public string GetString(string column)
        {
            return GetString(column, false);
        }
        /// <summary>
        /// NULL becomes "", never null. Leading and trailing whitespace is removed unless NoTrim is
        /// true.
        /// </summary>
        public string GetString(string column, bool NoTrim)
        {
            string value = reader.IsDBNull(reader.GetOrdinal(column)) ? null : reader[column].ToString();

            if (value == null)
                value = "";

            if (NoTrim)
                return value;
            else
                return value.Trim();
        }

        //
        // Retrieves the DateTime value of a column. Takes the name of the column as the parameter. This method
        // throws an exception if the column name does not exist. Columns are case insensitive.
        //
        // Returns the default date when the specified column contains a NULL value.
        //
        public DateTime GetDateTime(string column)
        {
            DateTime value = reader.IsDBNull(reader.GetOrdinal(column)) ? defaultDate : (DateTime)reader[column];

            return value;
        }

        // Retrieves the next record from the SmartDataReader object.
        //
        // The calling code uses this method to iterate from record to record.
        public bool Read()
        {
            return reader.Read();
        }

        //
        // Closes the SmartDataReader object's encapsulated data reader object.
        //
        public void Close()
        {
            // Exceptions from closing are swallowed. Afterwards reader is null, so any further
            // call on this object throws NullReferenceException.
            try
            {
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            catch { }
        }
    }
}
