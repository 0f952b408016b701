/*
 * Binary-serializes object graphs with BinaryFormatter, either to a MemoryStream or to Base64
 * text, and rebuilds them from either form; the string methods wrap the stream methods.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace CalvaTix
{
	public class QSerialize
	{
		public static Stream Serializza(object obj)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			bf.Serialize(ms, obj);
			// The stream is left positioned at its end after writing, so a caller must seek to 0
			// before reading or deserializing it.
			return ms;
		}
        public static string SerializzaToString(object obj)
        {
            MemoryStream ms = (MemoryStream)Serializza(obj);
            byte[] array = ms.ToArray();
            ms.Close();
            return Convert.ToBase64String(array);
        }

		public static object Deserializza(Stream stream)
		{
			BinaryFormatter bf = new BinaryFormatter();
            return bf.Deserialize(stream);
			
		}
        public static object Deserializza(string s)
        {
            byte []array = Convert.FromBase64String(s);
            MemoryStream ms = new MemoryStream(array);
            object obj = Deserializza(ms);
            ms.Close();
            return obj;
        }
	}
}
