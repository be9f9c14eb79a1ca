/*
 * Keeps pass, fail and total counters for named test items in a JSON file, using
 * DataContractJsonSerializer. Result is one named entry, and Record wraps the list of entries.
 * Count_Record stores only the file name and re-reads the whole file on every call, so no state is
 * cached between calls. The getters return the first entry whose name matches. Reset, Add_Pass and
 * Add_Fail change that first entry in memory and then rewrite the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;

/// <summary>
/// One counter entry; each property is written under a JSON key equal to its name.
/// </summary>
[DataContract]
public class Result
{
    [DataMember]
    public string name { get; set; }
    [DataMember]
    public int pass { get; set; }
    [DataMember]
    public int fail { get; set; }
    [DataMember]
    public int total { get; set; }

}

/// <summary>
/// Root of the file: a JSON object whose record key holds the array of Result entries.
/// </summary>
[DataContract]
class Record
{
    [DataMember]
    public List<Result> record { get; set; }
}

namespace fae_tool
{
    class Count_Record
    {
        /// <summary>
        /// Path that every method reads and rewrites; a relative path resolves against the current
        /// working directory.
        /// </summary>
        private string file_name;
        public Count_Record(string file_name)
        {
            this.file_name = file_name;
        }

        /// <summary>
        /// Returns -1 both when the file cannot be loaded and when no entry is named item, so the
        /// value alone doesn't tell these cases apart.
        /// </summary>
        public int Get_Pass(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return -1;

            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                // string.Compare without options is case-sensitive and culture-aware; a result of
                // 0 means the names match.
                if (string.Compare(result.name, item) == 0)
                    return result.pass;
            }
            return -1;
        }

        /// <summary>
        /// Uses the same lookup and -1 results as Get_Pass, but returns the fail count.
        /// </summary>
        public int Get_Fail(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return -1;

            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                if (string.Compare(result.name, item) == 0)
                    return result.fail;
            }
            return -1;
        }

        /// <summary>
        /// Uses the same lookup and -1 results as Get_Pass, but returns the total count.
        /// </summary>
        public int Get_Total(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return -1;

            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                if (string.Compare(result.name, item) == 0)
                    return result.total;
            }
            return -1;
        }



        /// <summary>
        /// Sets all three counters of the first matching entry to 0 and saves. Returns false
        /// without writing when the file can't be loaded or no entry matches.
        /// </summary>
        public bool Reset(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return false;


            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                if (string.Compare(result.name, item) == 0)
                {
                    result.pass = 0;
                    result.fail = 0;
                    result.total = 0;
                    if (File_Serialize<Record>(file_name, record) == true)
                        return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Raises pass and total together. For example, pass 3 and total 5 are saved as 4 and 6.
        /// When counters change only through these methods, total stays equal to pass plus fail.
        /// </summary>
        public bool Add_Pass(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return false;

            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                if (string.Compare(result.name, item) == 0)
                {
                    result.pass = result.pass + 1;
                    result.total = result.total + 1;
                    if (File_Serialize<Record>(file_name, record) == true)
                        return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Works like Add_Pass, but raises fail and total instead.
        /// </summary>
        public bool Add_Fail(string item)
        {
            Record record = new Record();
            if (File_Deserialize<Record>(file_name, ref record) == false) return false;

            foreach (Result result in record.record) //https://msdn.microsoft.com/zh-tw/library/ttw7t8t6.aspx
            {
                if (string.Compare(result.name, item) == 0)
                {
                    result.fail = result.fail + 1;
                    result.total = result.total + 1;
                    if (File_Serialize<Record>(file_name, record) == true)
                        return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Overwrites the whole file with the JSON text. Exceptions from opening or writing the
        /// file are not caught here, so the method either returns true or throws.
        /// </summary>
        public bool File_Serialize<T>(string file, T obj)
        {
            string Str_json = Serialize<T>(obj);
            using (StreamWriter sw = new StreamWriter(file))
            {

                sw.Write(Str_json);

            }
            return true;
        }

        /// <summary>
        /// Writes the object into a memory stream and decodes the resulting bytes as UTF-8 text.
        /// </summary>
        public string Serialize<T>(T obj)
        {
            string Str_json;
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, obj);
                byte[] json = ms.ToArray();
                Str_json = Encoding.UTF8.GetString(json, 0, json.Length);
            }
            return Str_json;
        }

        /// <summary>
        /// Turns any exception, such as a missing file or malformed JSON, into false. On failure,
        /// obj keeps the value the caller passed in.
        /// </summary>
        public bool File_Deserialize<T>(string file, ref T obj)
        {
            try
            {

                using (StreamReader sr = new StreamReader(file))
                {
                    string Str_json;
                    Str_json = sr.ReadToEnd();
                    obj = Deserialize<T>(Str_json);
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes the text as UTF-8 and reads the object back with the serializer; parse errors
        /// propagate to the caller, where File_Deserialize catches them.
        /// </summary>
        public T Deserialize<T>(string json)
        {
            T obj = default(T);
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                obj = (T)ser.ReadObject(ms);
            }
            return obj;
        }

    }

}
