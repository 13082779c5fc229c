/*
 * Moves data between objects and byte arrays. ConvertObjectToByteArray runs BinaryFormatter over
 * an object graph, and ConvertByteArrayToObject reverses it. On the way back, every type name in
 * the stream goes through KnownAssembliesBinder. That binder resolves only types from the core
 * library or from this library's own assembly that also pass IsAllowedType, and it throws for
 * everything else. FromByteArray copies a ByteString's bytes out into an array the caller
 * supplies.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Google.Protobuf;

namespace ProtobufMessage.Extensions
{
    public static class ProtoBufExtension
    {
        public static void FromByteArray(this ByteString byteString, byte[] byteArray)
        {                      
            // Copies from the ByteString into the array starting at index 0, so the array must be
            // at least byteString.Length long; a null array is skipped silently.
            if (byteArray != null) byteString.CopyTo(byteArray,0);
        }

        public static byte[] ConvertObjectToByteArray(this object obj)
        {
            if (obj == null)
                return null;
            // Every object in the graph must be marked [Serializable], as the model classes are;
            // otherwise Serialize throws SerializationException.
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object ConvertByteArrayToObject(this byte[] arrBytes)
        {
            if (arrBytes == null) return null;
            BinaryFormatter bf = new BinaryFormatter { Binder = new KnownAssembliesBinder() };
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(arrBytes, 0, arrBytes.Length);
                // Write leaves the position at the end; without rewinding, Deserialize would start
                // at end of stream and fail.
                ms.Seek(0, SeekOrigin.Begin);
                return bf.Deserialize(ms);
            }
        }

        private sealed class KnownAssembliesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Version, culture and key token are dropped, so only the simple assembly name
                // decides acceptance.
                var simpleName = new AssemblyName(assemblyName).Name;
                if (simpleName == typeof(object).Assembly.GetName().Name
                    || simpleName == typeof(ProtoBufExtension).Assembly.GetName().Name)
                {
                    var type = Type.GetType(typeName + ", " + assemblyName, false);
                    if (type != null && IsAllowedType(type))
                    {
                        return type;
                    }
                }
                // Also reached for type names that cannot be resolved, since GetType was told not
                // to throw; the exception propagates out of Deserialize.
                throw new SerializationException("Type is not allowed for deserialization: " + typeName);
            }

            private static bool IsAllowedType(Type type)
            {
                // Checked recursively: int[][] unwraps to int and is allowed, while an array of a
                // type from any other assembly is refused.
                if (type.IsArray)
                {
                    return IsAllowedType(type.GetElementType());
                }
                if (type.Assembly == typeof(ProtoBufExtension).Assembly)
                {
                    // Own-assembly types are accepted, but a generic one only if each of its type
                    // arguments passes too.
                    return !type.IsGenericType || AreAllowedTypes(type.GetGenericArguments());
                }
                if (type.Assembly != typeof(object).Assembly)
                {
                    return false;
                }
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime)
                    || type == typeof(decimal) || type == typeof(TimeSpan) || type == typeof(Guid)
                    || type == typeof(DateTimeOffset))
                {
                    return true;
                }
                // Admits List<T>, Dictionary<K,V> and Nullable<T>: Dictionary<int?, int> passes
                // because int? unwraps to int, which is primitive.
                if (type.IsGenericType && (type.Namespace == "System.Collections.Generic"
                    || type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                {
                    return AreAllowedTypes(type.GetGenericArguments());
                }
                return false;
            }

            private static bool AreAllowedTypes(Type[] types)
            {
                foreach (var t in types)
                {
                    if (!IsAllowedType(t)) return false;
                }
                return true;
            }
        }
    }
}
