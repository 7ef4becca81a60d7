// Stand-in for the Unity engine: JsonUtility, Unity's serializer reading JSON. It fills the serialized fields
// (public or [SerializeField], of the types Unity serializes) of an existing object, recursing into
// [Serializable] classes, lists and arrays; a vector is {"x":..,"y":..}, an enum its number. Keys naming no such
// field are skipped, as Unity does. Then OnAfterDeserialize is called on an ISerializationCallbackReceiver.
using System;
using System.Collections;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                Fill(document.RootElement, objectToOverwrite);
            }
        }

        private static void Fill(JsonElement element, object target)
        {
            foreach (JsonProperty property in element.EnumerateObject())
            {
                FieldInfo field = ViewFile.FindField(target.GetType(), property.Name);
                if (field != null && Object.GameObjectCloner.IsSerializedField(field) && !typeof(Object).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(target, Read(property.Value, field.FieldType));
                }
            }

            ISerializationCallbackReceiver receiver = target as ISerializationCallbackReceiver;
            if (receiver != null)
            {
                receiver.OnAfterDeserialize();
            }
        }

        private static object Read(JsonElement element, Type type)
        {
            if (type == typeof(string))
            {
                return element.GetString();
            }

            if (type == typeof(bool))
            {
                return element.GetBoolean();
            }

            if (type.IsEnum || type.IsPrimitive)
            {
                object number = Convert.ChangeType(element.GetDouble(), type.IsEnum ? Enum.GetUnderlyingType(type) : type);
                return type.IsEnum ? Enum.ToObject(type, number) : number;
            }

            Type elementType = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : null;
            if (elementType != null)
            {
                IList list = type.IsArray ? Array.CreateInstance(elementType, element.GetArrayLength()) : (IList)Activator.CreateInstance(type);
                int index = 0;
                foreach (JsonElement item in element.EnumerateArray())
                {
                    if (type.IsArray)
                    {
                        list[index++] = Read(item, elementType);
                    }
                    else
                    {
                        list.Add(Read(item, elementType));
                    }
                }

                return list;
            }

            // A [Serializable] class or a struct (Vector2, ...): its own fields.
            object value = Object.GameObjectCloner.CreateEmpty(type);
            Fill(element, value);
            return value;
        }
    }
}
