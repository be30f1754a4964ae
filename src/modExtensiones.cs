using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

 public static class modExtensiones
    {
        public static string Init = "INIT_PLACEHOLDER";
        public static string C2 = "C2_PLACEHOLDER";
        /// <summary>
        /// Always returns true, whether or not the log write succeeded.
        /// </summary>
        public static bool OnError(this Exception ex, string Mensaje, string InfoAdicional = "")
        {
            string.Format("{0} DESCRIPCIÓN DETALLADA: {1} {2} {3}", Mensaje, ex.ToString(), Environment.NewLine, InfoAdicional).GuardaLog();

            return true;
                                     
        }

        public static bool GuardaLog(this string Str,ref ListBox lbBitacora)
        {
            bool bResp = false;
            if (lbBitacora != null)
                lbBitacora.Items.Insert(0, $"{DateTime.Now} {Str}");

            if (Str.GuardaLog())
                bResp = true;
            return bResp;
        }
        


        public static bool GuardaLog(this string Str)
        {
            bool bReturn = false;
            // The date and time are appended straight after the text with no separator, as "text"
            // + date + ":" + time.
            string sData = string.Format("{0}{1}:{2}", Str, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

            try
            {
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\bitacora\"))
                    Directory.CreateDirectory( AppDomain.CurrentDomain.BaseDirectory + @"\bitacora\");

                // One file per day, named by yyyyMMdd, opened in append mode with UTF-8.
                StreamWriter sw = new StreamWriter(string.Format(@"{0}\bitacora\Bit_ZENNETOControlVolumetrico_{1}.txt", AppDomain.CurrentDomain.BaseDirectory, DateTime.Now.ToString("yyyyMMdd")), true, Encoding.UTF8);
                sw.WriteLine(sData);
                sw.Close();
                sw.Dispose();
                bReturn = true;
            }
            catch (Exception)
            {

            }
            return bReturn;
        }

        public static string ParametrosInfo(this System.Data.SqlClient.SqlParameterCollection ObjCol)
        {
            StringBuilder sbInfo = new StringBuilder();
            sbInfo.AppendFormat("Parametros:{0}", Environment.NewLine);
            foreach (System.Data.SqlClient.SqlParameter par in ObjCol)
            {
                string sValPar = "Nothing";
                // A null value prints "Nothing". DBNull.Value is not null and prints as an empty
                // string.
                if (par.Value != null) sValPar = par.Value.ToString();
                sbInfo.AppendFormat("{0}={1}{2}", par.ParameterName, sValPar, Environment.NewLine);
            }

            return sbInfo.ToString();

        }

        public static Nullable<int> ToEnteroNull(this Object Obj)
        {
            if ((Obj != null) && (!string.IsNullOrEmpty(Obj.ToString())))
            {
                // Throws on non-integer text, on whitespace and on values outside the int range.
                return int.Parse(Obj.ToString());
            }
            else
            {
                return null;
            }
        }


        public static int ToEntero(this Object Obj)
        {
            if ((Obj != null) && (!string.IsNullOrEmpty(Obj.ToString())))
            {
                return int.Parse(Obj.ToString());
            }
            else
            {
                return 0;
            }
        }

        public static string ToHoraDateTimeOffSet(this DateTimeOffset Obj)
        {
           // Produces, for example, "14:05:09-06:00".
           return Obj.ToString("HH:mm:ss") + Obj.ToString("zzz");
        }

        public static bool EsRFC(this string RFC)
        {

            bool bResp = false;
            // Accepts 3 or 4 uppercase letters (including Ñ and &), a two-digit year, month 01-12,
            // day 01-31, two alphanumerics and a final A or digit. That gives 12 or 13 characters.
            // Lowercase input never matches, and a null RFC makes Regex.IsMatch throw.
            const string EXP_REGULAR_FORMAT_RFC = @"^([A-ZÑ&]{3,4})\d{2}(?:0[1-9]|1[0-2])(?:0[1-9]|[12]\d|3[01])([A-Z\d]{2})([A\d])$";
            if (Regex.IsMatch(RFC, EXP_REGULAR_FORMAT_RFC))
                bResp = true;

            return bResp;
        }

        public static bool EsPermisoCREValido(this string NumPermisoCRE, string ModalidadPermiso)
        {
            bool bResp = false;
            string EXP_REGULAR_NUM_PERMISO_CRE = "";
            // Only the end of each pattern is anchored, so text before "PL/" still matches. PER3
            // adds a 01-12 month segment before the four final digits.
            switch (ModalidadPermiso)
            {
                case "PER2":
                    EXP_REGULAR_NUM_PERMISO_CRE = @"PL/\d*/EXP/ES/\d{4}$";
                    break;
                case "PER3":
                    EXP_REGULAR_NUM_PERMISO_CRE = @"PL/\d*/EXP/ES/(0[1-9]|1[0-2])/\d{4}$";
                    break;
                case "PER4":
                    EXP_REGULAR_NUM_PERMISO_CRE = @"PL/\d*/EXP/ESA/\d{4}$";
                    break;
            }          
            if (Regex.IsMatch(NumPermisoCRE, EXP_REGULAR_NUM_PERMISO_CRE))
                bResp = true;

            return bResp;
        }

        public static decimal ToDecimal(this object Obj)
        {
            if ((Obj != null) && (Obj.ToString() != ""))
                return IsNumeric(Obj.ToString()) ? Convert.ToDecimal(Obj) : decimal.Zero;
            return decimal.Zero;
        }

        public static DataTable FiltraParametros(this DataTable dt, string RowFilter, string Orderby = "", string[] DistinctColumns = null)
        {
            DataTable dtParametros = new DataTable();
            if (dt != null && dt.Rows.Count > 0)
            {
                // This is set on the caller's table and stays set after return. It makes RowFilter
                // string comparisons ignore case.
                dt.CaseSensitive = false;
                DataView dwOrden = new DataView(dt, RowFilter, Orderby, DataViewRowState.CurrentRows);
                if (DistinctColumns != null)
                    dtParametros = dwOrden.ToTable(true, DistinctColumns);
                else
                {
                    try
                    {
                        dtParametros = dwOrden.ToTable();
                    }
                    catch (Exception)
                    {
                        dtParametros = null;
                    }
                }
                dwOrden.Dispose();
            }
            // Callers can get three results: an empty table with no columns for null or empty
            // input, null when ToTable fails, or the filtered rows.
            return dtParametros;
        }

        public class BookRecordSerializationBinder : ISerializationBinder
        {
            static readonly DefaultSerializationBinder Binder = new DefaultSerializationBinder();

            public void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                Binder.BindToName(serializedType, out assemblyName, out typeName);
            }

            public Type BindToType(string assemblyName, string typeName)
            {
                // The type name is compared exactly as given. Any other name gets no type from
                // this binder.
                if (typeName != "BookRecord" && typeName != "AisleLocation" && typeName != "WarehouseLocation")
                    return null;

                return Binder.BindToType(assemblyName, typeName);
            }
        }

        public static class Binders
        {
            public static ISerializationBinder BookRecord = new BookRecordSerializationBinder();
        }
      

        public static string DataTableToJSONWithJSONNet(this DataTable table)
        {
            return JsonConvert.SerializeObject(table);
        }

        public static System.Data.DataTable jsonToDataTableWithJSONNet(this string jSon)
        {
            return JsonConvert.DeserializeObject<System.Data.DataTable>(jSon);
        }

        public static Object JSONtoObjetoWithJSONNet(this string jSon, Type tipo)
        {
            return JsonConvert.DeserializeObject(jSon, tipo);
        }
        public static string objetoToJSONWithJSONNet(this object obj)
        {
            JsonSerializerSettings configuracionJSON = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
                , DateFormatHandling = DateFormatHandling.IsoDateFormat
                , DateParseHandling = DateParseHandling.DateTimeOffset
            };

            return JsonConvert.SerializeObject(obj, configuracionJSON);
        }
        public static System.Data.DataTable jsonToDataTableWithJSONNet<T>(this IList<T> data)
        {
            PropertyDescriptorCollection props =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                // DataColumn does not accept Nullable<T>, so the underlying type is used. Null
                // property values then land as DBNull in the row.
                if (prop.PropertyType.Name == "Nullable`1")
                    table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType));
                else
                    table.Columns.Add(prop.Name, prop.PropertyType);
            }
            // Column i and values[i] both come from props[i], so the column order and the value
            // order always match.
            object[] values = new object[props.Count];
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = props[i].GetValue(item);
                }
                table.Rows.Add(values);
            }
            return table;

        }
        public static bool IsNumeric(this string text)
        {
            double test;
            return double.TryParse(text, out test);
        }
        public static bool IsDate(this string text)
        {
            DateTime test;
            return DateTime.TryParse(text, out test);
        }

        public static Boolean ToBoolean(this Object Obj)
        {
            if ((Obj != null) && (Obj.ToString() != ""))
                return (Obj.ToString().Trim() == "") ? false : Convert.ToBoolean(Obj);
            return false;
        }

        public static DateTime ToDateTime(this Object Obj)
        {
            if ((Obj != null) && (Obj.ToString() != "") && IsDate(Obj.ToString()))
                return Convert.ToDateTime(Obj);
            // Unparseable or empty input returns DateTime.MinValue.
            return new DateTime();
        }

        public static string GetChecksum(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                var sha = new SHA256Managed();
                byte[] checksum = sha.ComputeHash(stream);
                // 64 uppercase hex characters with no dashes.
                return BitConverter.ToString(checksum).Replace("-", String.Empty);
            }
        }

        public static string GetChecksumBuffered(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                SHA256Managed sha = new SHA256Managed();
                // The 32 KB buffer changes only how the file is read; the hash is the same as
                // GetChecksum.
                int bufferSize = 32 * 1024;
                using (BufferedStream bufferedStream = new BufferedStream(stream, bufferSize))
                {

                    byte[] checksum = sha.ComputeHash(bufferedStream);
                    return BitConverter.ToString(checksum).Replace("-", String.Empty);
                }
            }
        }

        public static byte[] ToByte(this Stream stream)
        {
            // Length and Position both throw NotSupportedException, so if that's the
            // case, we can't even work out the initial size.
            long? originalPosition = null;
            // A seekable stream is read from its start and its position is restored in the finally
            // block, even when a read throws. A non-seekable stream is read from wherever it
            // currently is.
            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                // Each Read fills the rest of the buffer. When it is full, one byte is read ahead
                // to tell "ended exactly here" from "more data", so the buffer is doubled only
                // when needed. For example, a 5000-byte stream fills 4096, the probe byte moves it
                // into an 8192 buffer at index 4096, and the next Read takes the remaining 903.
                while ((bytesRead = stream.Read(readBuffer, totalBytesRead,
                                                readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // The result is trimmed to the bytes actually read. A stream of exactly 4096 or
                // 8192 bytes returns the working buffer itself with no extra copy.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (originalPosition.HasValue)
                {
                    stream.Position = originalPosition.Value;
                }
            }
        }

        public static string ByteToString(this Byte[] Obj)
        {
            if ((Obj != null) && (!string.IsNullOrEmpty(Obj.ToString())))
            {
                // ASCII maps every byte above 127 to '?'. An array's ToString is never empty, so
                // only null reaches the "" branch.
                return System.Text.Encoding.ASCII.GetString(Obj);
            }
            else
            {
                return "";
            }
        }

        public static byte[] StrToByteArray(this string str)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);

        }

        public static byte[] GetFileBytes(this string filename)
        {
            // A missing file returns null rather than throwing.
            if (!File.Exists(filename))
                return null;

            Stream inStream = new FileStream(filename, FileMode.Open);
            // The cast to int limits this to files under 2 GB.
            int length = (int)inStream.Length;
            Byte[] buffer = new byte[length];
            inStream.Seek(0, SeekOrigin.Begin);
            inStream.Read(buffer, 0, length);
            inStream.Close();
            return buffer;
        }

        public static string GetFileString(this string filename)
        {

            if (!File.Exists(filename))
                return null;

            Stream inStream = new FileStream(filename, FileMode.Open);
            int length = (int)inStream.Length;
            Byte[] buffer = new byte[length];
            inStream.Seek(0, SeekOrigin.Begin);
            inStream.Read(buffer, 0, length);
            inStream.Close();
            
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetString(buffer);
        }

        public static byte[] ObjectToByteArray(this object obj)
        {
            if (obj == null)
                return null;
            // The object's type must be marked [Serializable], or Serialize throws.
            BinaryFormatter bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public class RequireObjectPropertiesContractResolver : DefaultContractResolver
        {
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);

                // Every property of every object becomes required. Json.NET then throws on
                // deserialize when a property is missing or null.
                contract.ItemRequired = Required.Always;

                return contract;
            }
        }

    }
