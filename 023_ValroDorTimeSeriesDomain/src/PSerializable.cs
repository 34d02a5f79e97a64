/*
 * Lets a type save and load itself as an XML file, an XML string, a Base64 string or a byte array.
 * The XML paths use XmlSerializer on T with DTDs prohibited and no resolver. The binary paths use
 * BinaryFormatter, and when reading they use a binder that admits only types reachable from T's
 * serialized fields. The XML loaders never throw, since any failure yields a fresh T, while the
 * binary loaders let exceptions through. Save serializes this as T, so a subclass is expected to
 * pass itself as T.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    public class PSerializable<T> where T : new ()
    {
        /// <summary>
        /// Serializes the object to an XML layer file
        /// </summary>
        /// <param name="filename">Complete file path </param>
        /// <returns>error string(on error) or empty string(on success)</returns>
        public String Save(String filename)
        {
            // Save reports outcome only through its return value: empty means the file was
            // written, and anything else is the exception message.
            String result = "";
            Stream stream = null;
            try
            {
                stream = File.Create(filename);
                XmlSerializer xml = new XmlSerializer(typeof(T));
                xml.Serialize(stream, this);
            }
            catch (Exception e)
            {
                result = e.Message.ToString();
            }
            finally
            {
                // The stream is closed in finally, so the file handle is released whether or not
                // serialization failed.
                if (stream != null) stream.Close();
            }
            return result;
        }

        /// <summary>
        /// Serializes the object to an Base64String (e.g. for storing in DataBase as Text)
        /// </summary>
        /// <returns>Serialized Data</returns>
        public virtual string SaveToString()
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, this);
                // Unlike Save, a Serialize failure propagates to the caller, after finally has
                // closed the stream.
                return Convert.ToBase64String(ms.GetBuffer());
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// Serializes the object to an byte array (e.g. for storing in DataBase as Image/Blob or Array Data)
        /// </summary>
        /// <returns>Serialized Data</returns>
        public virtual byte[] SaveToBin()
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, this);
                return ms.GetBuffer();
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// Creates an instance from an XML layer file
        /// </summary>
        /// <param name="filename">Complete file path </param>
        /// <returns>New object or the default object when the file is not found</returns>
        public static T Load(string filename)
        {
            FileStream fs = null;
            try
            {
                fs = File.OpenRead(filename);
                XmlSerializer xml = new XmlSerializer(typeof(T));
                // The reader uses the shared settings, so a document carrying a DOCTYPE fails to
                // read and falls back to new T.
                using (XmlReader reader = XmlReader.Create(fs, CreateReaderSettings()))
                    return (T)xml.Deserialize(reader);
            }
            catch
            {
                // Every failure, including a missing file or malformed XML, becomes a new T.
                // Callers therefore cannot tell an absent file from an empty one.
                return new T();
            }
            finally
            {
                if (fs != null) fs.Close();
            }

        }

        /// <summary>
        /// Creates an instance from a Base64String stored in a DataBase (Text)
        /// </summary>
        /// <param name="serializedObject">Base64String stored in DataBase </param>
        /// <returns>Deserialized object</returns>
        public static T LoadFromString(string serializedObject)
        {

            BinaryFormatter bf = new BinaryFormatter();
            // The binder checks each type name in the stream before creating it. A rejected name
            // throws SerializationException, which is not caught here.
            bf.Binder = new RestrictedBinder();
            MemoryStream ms = new MemoryStream();
            try
            {
                // Invalid Base64 throws FormatException to the caller.
                byte[] aa = Convert.FromBase64String(serializedObject);
                // This replaces the stream created before the try, so finally closes the stream
                // that holds the decoded bytes.
                ms = new MemoryStream(aa);
                T result = (T)bf.Deserialize(ms);
                return result;
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// Creates an instance from a byte[] stored in a DataBase (Image/Blob or Array)
        /// </summary>
        /// <param name="serializedObject">byte[] stored in DataBase </param>
        /// <returns>Deserialized object</returns>
        public static T LoadFromBin(byte[] serializedObject)
        {

            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new RestrictedBinder();
            MemoryStream ms = new MemoryStream();
            try
            {
                // A null array throws ArgumentNullException here, before any deserialization
                // starts.
                ms = new MemoryStream(serializedObject);
                T result = (T)bf.Deserialize(ms);
                return result;
            }
            finally
            {
                ms.Close();
            }

        }

        public static T LoadfromXMLString(string serializedObject)
        {
            // A null string and any parse failure both give a new T. The input is trimmed first so
            // that leading whitespace before an XML declaration does not break the read.
            if (serializedObject != null)
            {
                try
                {
                    using (StringReader stringReader = new System.IO.StringReader(serializedObject.Trim()))
                    using (XmlReader reader = XmlReader.Create(stringReader, CreateReaderSettings()))
                    {
                        XmlSerializer xml = new XmlSerializer(typeof(T));
                        return (T)xml.Deserialize(reader);
                    }
                }
                catch (Exception)
                {
                    return new T();
                }
            }
            return new T();
        }

        /// <summary>
        /// Admits the types of T's graph: those from the assemblies that the serialized fields of T,
        /// and of each type admitted so far, name, and from mscorlib only plain values and collections.
        /// </summary>
        private sealed class RestrictedBinder : SerializationBinder
        {
            /// <summary>
            /// Holds the assemblies of types in T's graph. A type outside the core library is
            /// admitted only when its assembly is in this set.
            /// </summary>
            private readonly HashSet<Assembly> fieldAssemblies = new HashSet<Assembly>();
            /// <summary>
            /// Records the types already visited, which stops the walk on cycles such as a class
            /// with a field of its own type.
            /// </summary>
            private readonly HashSet<Type> walked = new HashSet<Type>();

            public RestrictedBinder()
            {
                // Seeding from T admits the root object's assembly, and those its fields
                // reference, before the first type name arrives.
                addFieldAssemblies(typeof(T));
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unknown name return null. Unresolved names and refused
                // names therefore end in the same SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type not permitted: " + typeName);
                // Each admitted type widens the set with the assemblies of its own serialized
                // fields, so a derived type met in the stream can bring in its field types too.
                addFieldAssemblies(type);
                return type;
            }

            private void addFieldAssemblies(Type type)
            {
                // walked.Add returns false for a type already seen, which ends the recursion. The
                // null check covers the missing base type of object.
                if (type == null || !walked.Add(type))
                    return;
                // The core library can enter this set as well, but IsAllowed judges core types by
                // their own rules before it looks at the set.
                fieldAssemblies.Add(type.Assembly);
                if (type.HasElementType)
                    addFieldAssemblies(type.GetElementType());
                foreach (Type arg in type.GetGenericArguments())
                    addFieldAssemblies(arg);
                // DeclaredOnly together with the BaseType step below visits each level's fields
                // exactly once. Fields marked NonSerialized are skipped because the formatter
                // never writes them.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsNotSerialized)
                        addFieldAssemblies(field.FieldType);
                addFieldAssemblies(type.BaseType);
            }

            private bool IsAllowed(Type type)
            {
                // Arrays and constructed generics are judged by their parts. For example,
                // List<ModelParameters> passes only if ModelParameters passes and the open List<>
                // passes as a core collection.
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowed(arg)) return false;
                    type = type.GetGenericTypeDefinition();
                }
                // A type outside the core library passes by assembly membership alone, never by
                // its name.
                if (type.Assembly != typeof(object).Assembly) return fieldAssemblies.Contains(type.Assembly);
                // Core delegate types are refused whatever else they match.
                if (typeof(Delegate).IsAssignableFrom(type)) return false;
                // The remaining core types pass only if they are simple values, the open
                // Nullable<> reached from a generic, or types in the two collection namespaces.
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(DateTimeOffset)
                    || type == typeof(Guid) || type == typeof(Nullable<>)
                    || type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections";
            }
        }

        /// <summary>
        /// These settings are shared by both XML loaders. Prohibiting DTDs makes a document with a
        /// DOCTYPE throw, and the null resolver stops external resources from being fetched.
        /// </summary>
        private static XmlReaderSettings CreateReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }
    }
}
