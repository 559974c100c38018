/*
 * Reflection helpers for model types. They find the public properties that carry ModelAttribute
 * and read attributes declared directly on a property, ignoring inherited ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DorreLor.Core.Models;

namespace DorreLor.Core.Helpers
{
    public static class TypeExtension
    {
        public static IEnumerable<PropertyInfo> GetModelProperties(this Type type)
        {
            // Properties come back in reflection order, not sorted by Offset; unmarked properties
            // such as RoleCommandModel.Operation are left out.
            return type.GetProperties().Where(prop => prop.IsDefined(typeof(ModelAttribute), false));
        }

        public static T GetCustomAttribute<T>(this PropertyInfo propertyInfo) where T : Attribute
        {
            // Returns null when the property has no attribute of type T.
            return (T)propertyInfo.GetCustomAttributes(typeof(T), false).FirstOrDefault();
        }

        public static List<T> GetCustomAttributes<T>(this PropertyInfo propertyInfo) where T : Attribute
        {
            return propertyInfo.GetCustomAttributes(typeof(T), false).Cast<T>().ToList();
        }
    }
}
