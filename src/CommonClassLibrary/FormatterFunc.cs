using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonClassLibrary
{
    /// <summary>
    /// Saves an object to a file and loads it back with the binary formatter.
    /// </summary>
    public static class FormatterFunc
    {
        public static void SaveObj(string filePath, object obj)
        {
            using (FileStream stream = File.Create(filePath))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Fills obj from the file and returns true. Returns false, and leaves obj as it was, when
        /// the file cannot be read or does not hold a saved T.
        /// </summary>
        public static bool LoadObj<T>(string filePath, ref T obj)
        {
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    obj = (T)new BinaryFormatter().Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
