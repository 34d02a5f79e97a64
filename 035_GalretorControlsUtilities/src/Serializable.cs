using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Galretor.Controls.Utilities
{
    /// <summary>
    /// Saves and loads a [Serializable] T as bytes, as text or in a file. The bytes are BinaryFormatter's, which keeps
    /// every field (System.Drawing.Color included); the text and the file hold those bytes in Base64.
    /// </summary>
    [Serializable]
    public abstract class Serializable<T> where T : class
    {
        public byte[] SaveToBin()
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, this);
                return stream.ToArray();
            }
        }

        public static T LoadFromBin(byte[] data)
        {
            using (var stream = new MemoryStream(data))
                return (T)new BinaryFormatter().Deserialize(stream);
        }

        public string SaveToString()
        {
            return Convert.ToBase64String(SaveToBin());
        }

        public static T LoadFromString(string text)
        {
            return LoadFromBin(Convert.FromBase64String(text));
        }

        public void Save(string path)
        {
            File.WriteAllText(path, SaveToString());
        }

        public static T Load(string path)
        {
            return LoadFromString(File.ReadAllText(path));
        }
    }
}
