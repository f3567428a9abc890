using System.Reflection;
using Xunit;

// The tests drive one set of windows at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace randomStudent.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, as a user's typing and clicks would.
    /// </summary>
    static class Private
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Flags).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, Flags).SetValue(target, value);
        }

        public static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, Flags).Invoke(target, args);
        }
    }
}
