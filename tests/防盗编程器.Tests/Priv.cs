/*
 * Gives tests reflective access to members that are not public, working on an instance or, when a
 * Type is passed, on that type's static members. Get reads a field or, failing that, a property;
 * Set writes a field; Call finds a method by name and argument types and runs it; Click runs a
 * form's event handler the way a WinForms event would.
 */
using System;
using System.Linq;
using System.Reflection;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// Reaches the private fields and handlers of the program's forms, as their events do.
    /// </summary>
    static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string name)
        {
            // A Type passed as target selects static members, so the instance handed to reflection
            // is null.
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, All);
            object value = field != null ? field.GetValue(target is Type ? null : target) : type.GetProperty(name, All).GetValue(target is Type ? null : target);
            return (T)value;
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            // Takes the first method with the same name and argument count whose parameters each
            // accept the matching argument; a null argument fits any parameter type, so overloads
            // that differ only there resolve to whichever GetMethods lists first.
            MethodInfo method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so tests see its real type rather than the
                // reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Calls an event handler with no sender and empty event arguments.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }
    }
}
