/*
 * Extension helpers that read private fields or properties and invoke private methods by name
 * through reflection. Each lookup walks from the target's type up through its base types. Passing
 * a Type as the target reaches that type's static members, with null used as the instance.
 */
using System;
using System.Reflection;

namespace BatchCapture.Tests
{
    /// <summary>
    /// Reaches the private designer fields and handlers of a form, as its own events would.
    /// </summary>
    internal static class FormAccess
    {
        /// <summary>
        /// Covers static and instance members of any visibility declared on each type visited.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static T Field<T>(this object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                // On the same type, a field is preferred over a property with the same name.
                FieldInfo field = type.GetField(name, All);
                if (field != null)
                    return (T)field.GetValue(target is Type ? null : target);
                PropertyInfo property = type.GetProperty(name, All);
                if (property != null)
                    return (T)property.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(name);
        }

        internal static object Call(this object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
                foreach (MethodInfo method in type.GetMethods(All))
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                        return method.Invoke(target is Type ? null : target, args);
            throw new MissingMethodException(name);
        }
    }
}
