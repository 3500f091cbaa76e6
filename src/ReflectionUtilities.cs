/*
 * A reflection helper that reads an object's field values, chosen by field type.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Stuff {

	public static class ReflectionUtilities {

		// values of all owner's fields of type TField
		public static List<TField> CollectAllFields<TField, TOwner>( TOwner owner ) {
			List<TField> values = new List<TField>();
			foreach ( FieldInfo field in typeof(TOwner).GetFields( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ) ) {
				// Only fields of exactly TField match, and they are looked up on the static type
				// TOwner rather than on owner's runtime type.
				if ( field.FieldType == typeof(TField) ) {
					values.Add( (TField)field.GetValue( owner ) );
				}
			}
			return values;
		}
	}
}
