/*
 * Collects named query parameters for the drivers and provides lenient conversions for values read
 * back from DataTables. QParam stores name and value pairs in a Hashtable and optionally
 * lowercases the names. The drivers enumerate HashTable.Keys and fetch each value with
 * GetParametro. QConvert turns null, DBNull, empty or unconvertible values into 0 or an empty
 * string instead of throwing.
 */
using System;
using System.Collections;

namespace CalvaTix.QDB3
{
    public class QParam
    {
        private Hashtable parametri;
        /// <summary>
        /// When true, names are lowercased in both Add and GetParametro, so "Id" and "ID" refer to
        /// the same entry.
        /// </summary>
        private bool ignoreCase = true;

        public QParam() 
        { 
            parametri = new Hashtable(); 
        }

        public QParam(bool ingoreCase) 
        {
            parametri = new Hashtable();
            ignoreCase = ingoreCase;
        }

        public void Add(string nome_colonna, object valore)
        {
            if (ignoreCase)
                nome_colonna = nome_colonna.ToLower();

            // Removing first makes Add overwrite. For example, Add("Id", 1) then Add("ID", 2)
            // leaves one entry, id = 2, instead of throwing on the duplicate key.
            if (parametri.Contains(nome_colonna))
            {
                parametri.Remove(nome_colonna);
            }
            parametri.Add(nome_colonna, valore);
        }

        /// <summary>
        /// Returns the live table rather than a copy, so entries added through it skip the
        /// lowercasing done by Add.
        /// </summary>
        public Hashtable HashTable { get { return parametri; } }

        public object GetParametro(string par)
        {
            if (ignoreCase)
                par = par.ToLower();
            // A missing name and a stored null both come back as null.
            if (parametri.Contains(par))
                return parametri[par];
            else
                return null;
        }

        public void Clear() { parametri.Clear(); }

    }

    public class QConvert
    {
        public static int GetIntOrZero(object obj)
        {
            try
            {
                if (obj == null || obj == DBNull.Value || obj.ToString() == "") return 0;
                // Doubles are rounded to the nearest even integer, so 2.5 gives 2. Text such as
                // "abc", or a number outside the int range, throws and ends as 0.
                return Convert.ToInt32(obj);
            }
            catch { }
            return 0;
        }

        public static float GetFloatOrZero(object obj)
        {
            try
            {
                if (obj == null || obj == DBNull.Value || obj.ToString() == "") return 0.0f;
                // Commas in strings become dots and are parsed with the invariant culture, so
                // "3,5" gives 3.5 whatever the current culture is.
                if (obj is String)
                    return Convert.ToSingle(obj.ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                else
                    return Convert.ToSingle(obj);
            }
            catch { }
            return 0.0f;
        }

        public static String GetStringOrEmpty(object obj)
        {
            // Both null and DBNull.Value give an empty string; any other object gives its ToString
            // text.
            if (obj != null && obj != DBNull.Value)
                return obj.ToString();
            else
                return "";
        }
    }
}
