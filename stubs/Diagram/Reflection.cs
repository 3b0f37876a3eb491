// Stand-in for the diagram engine's reflection library (Nevron.Reflection), not the real one.
// Only the members the diagram layouts and components call: DeepClone copies an object field by field through
// reflection, cloning what the fields hold, leaving out [NonSerialized] fields under the
// serialization schema and copying [NReferenceField] fields as references. UpdateReferences passes
// a reference provider on to the objects held in an object's fields; CreateNonSerializedObjects
// makes the [NonSerialized] fields that are empty anew.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Nevron.Reflection
{
	#region NReflectionSchemaMask
	[Flags]
	public enum NReflectionSchemaMask
	{
		None = 0,
		/// <summary>
		/// Only the fields that are serialized take part.
		/// </summary>
		Serialization = 1,
		/// <summary>
		/// Objects that implement ICloneable are copied by their own Clone.
		/// </summary>
		ForceClonePerCloneableObject = 2
	}
	#endregion

	#region NReferenceFieldAttribute
	/// <summary>
	/// Marks a field that refers to an object owned elsewhere: a clone shares it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class NReferenceFieldAttribute : Attribute
	{
	}
	#endregion

	#region NReflector
	public sealed class NReflector
	{
		/// <summary>
		/// Deep clones the object under the serialization schema.
		/// </summary>
		public static object DeepClone(object obj)
		{
			return DeepClone(obj, NReflectionSchemaMask.Serialization, NReflectionSchemaMask.None);
		}
		/// <summary>
		/// Deep clones the object: the fields the schema mask selects are cloned, the others keep
		/// their default values; the clone mask says how the objects they hold are copied.
		/// </summary>
		public static object DeepClone(object obj, NReflectionSchemaMask schemaMask, NReflectionSchemaMask cloneMask)
		{
			return CloneFields(obj, schemaMask, cloneMask, new Dictionary<object, object>(new NIdentityComparer()));
		}

		/// <summary>
		/// Calls UpdateReferences with the provider on every reference holder that a field of the
		/// object holds; fields that only refer to objects owned elsewhere ([NReferenceField]) are
		/// left alone.
		/// </summary>
		public static void UpdateReferences(object obj, INReferenceProvider provider)
		{
			foreach (FieldInfo field in AllFields(obj))
			{
				INReferenceHolder holder = field.GetValue(obj) as INReferenceHolder;
				if (holder != null && holder != obj && !field.IsDefined(typeof(NReferenceFieldAttribute), false))
					holder.UpdateReferences(provider);
			}
		}
		/// <summary>
		/// Creates the empty [NonSerialized] fields of the object whose type has a parameterless
		/// constructor; reference fields are left for UpdateReferences.
		/// </summary>
		public static void CreateNonSerializedObjects(object obj)
		{
			foreach (FieldInfo field in AllFields(obj))
			{
				if (!field.IsNotSerialized || field.IsDefined(typeof(NReferenceFieldAttribute), false) || field.GetValue(obj) != null)
					continue;
				Type type = field.FieldType;
				if (!type.IsAbstract && !type.IsInterface && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
					field.SetValue(obj, Activator.CreateInstance(type));
			}
		}

		#region Implementation
		private static List<FieldInfo> AllFields(object obj)
		{
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type type = obj.GetType(); type != null; type = type.BaseType)
				fields.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			return fields;
		}
		private static object CloneValue(object value, NReflectionSchemaMask schemaMask, NReflectionSchemaMask cloneMask, Dictionary<object, object> clones)
		{
			if (value == null)
				return null;

			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is Type || value is Delegate)
				return value;

			object clone;
			if (clones.TryGetValue(value, out clone))
				return clone;

			if ((cloneMask & NReflectionSchemaMask.ForceClonePerCloneableObject) != 0 && value is ICloneable)
				return clones[value] = ((ICloneable)value).Clone();

			Array array = value as Array;
			if (array == null)
				return CloneFields(value, schemaMask, cloneMask, clones);

			Array arrayClone = (Array)array.Clone();
			clones[value] = arrayClone;
			if (!type.GetElementType().IsPrimitive)
			{
				for (int i = 0; i < array.Length; i++)
					arrayClone.SetValue(CloneValue(array.GetValue(i), schemaMask, cloneMask, clones), i);
			}
			return arrayClone;
		}
		private static object CloneFields(object obj, NReflectionSchemaMask schemaMask, NReflectionSchemaMask cloneMask, Dictionary<object, object> clones)
		{
			object clone = FormatterServices.GetUninitializedObject(obj.GetType());
			clones[obj] = clone;

			foreach (FieldInfo field in AllFields(obj))
			{
				if ((schemaMask & NReflectionSchemaMask.Serialization) != 0 && field.IsNotSerialized)
					continue;

				object value = field.GetValue(obj);
				if (!field.IsDefined(typeof(NReferenceFieldAttribute), false))
					value = CloneValue(value, schemaMask, cloneMask, clones);
				field.SetValue(clone, value);
			}
			return clone;
		}
		/// <summary>
		/// Compares objects by identity, so each object is cloned once.
		/// </summary>
		private class NIdentityComparer : IEqualityComparer<object>
		{
			public new bool Equals(object x, object y)
			{
				return ReferenceEquals(x, y);
			}
			public int GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
		#endregion
	}
	#endregion
}
