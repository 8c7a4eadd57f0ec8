/*
 * Saves an object to an XML file with XmlSerializer and loads it back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace RALDENO.Common
{
    public static class SerializationHelper
    {
        /// <summary>
        /// 序列化对象到 XML 文件 (覆盖), 需要时创建文件夹
        /// </summary>
        public static void Save(object obj, string filename)
        {
            string dir = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                serializer.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 从 XML 文件反序列化为 type 类型的对象
        /// </summary>
        public static object Load(Type type, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return serializer.Deserialize(fs);
            }
        }
    }
}
