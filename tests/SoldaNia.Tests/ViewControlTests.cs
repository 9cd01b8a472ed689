/*
 * Checks the AxViewCtl wrapper in two ways. While no ActiveX control is attached, every public
 * property and method declared on it throws InvalidActiveXStateException, naming the member and
 * the kind of access. Events raised through AxViewCtlEventMulticaster reach the wrapper's handlers
 * with the wrapper as sender, and a handler's cancel flag flows back to the caller's ref argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.OutlookViewCtl;
using Xunit;

namespace SoldaNia.Tests
{
    public class ViewControlTests
    {
        private static object Default(Type type)
        {
            // For example, int gives 0, bool gives false and string gives null, so any parameter
            // or property can be filled.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        // Mono's InvalidActiveXStateException prints itself as "<kind>:<member>".
        private static void AssertGuard(string name, string kind, Action call)
        {
            // Reflection wraps what the member throws, so the guard's exception is checked as the
            // inner one.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(call);
            Assert.IsType<AxHost.InvalidActiveXStateException>(thrown.InnerException);
            Assert.Equal(kind + ":" + name, thrown.InnerException.ToString());
        }

        [Fact]
        public void EveryMemberNamesItselfAndItsKindUntilTheControlIsAttached()
        {
            AxViewCtl control = new AxViewCtl();
            const BindingFlags declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance;
            // DeclaredOnly leaves out members inherited from AxHost and Control.
            foreach (PropertyInfo property in typeof(AxViewCtl).GetProperties(declared))
            {
                AssertGuard(property.Name, "PropertyGet", () => property.GetValue(control));
                // Read-only properties are checked only for get.
                if (property.CanWrite)
                    AssertGuard(property.Name, "PropertySet", () => property.SetValue(control, Default(property.PropertyType)));
            }
            // IsSpecialName drops property accessors and event add and remove methods, leaving the
            // 53 ordinary methods.
            MethodInfo[] methods = typeof(AxViewCtl).GetMethods(declared).Where(m => !m.IsSpecialName).ToArray();
            Assert.Equal(53, methods.Length);
            foreach (MethodInfo method in methods)
                AssertGuard(method.Name, "Invoke",
                    () => method.Invoke(control, method.GetParameters().Select(p => Default(p.ParameterType)).ToArray()));
        }

        [Fact]
        public void ControlEventsComeFromTheWrapperAndTheVetoGoesBack()
        {
            AxViewCtl control = new AxViewCtl();
            AxViewCtlEventMulticaster sink = new AxViewCtlEventMulticaster(control);
            bool cancel = true;
            // With no handler attached, a cancel flag passed in as true comes back unchanged.
            sink.BeforeViewSwitch("Tag", ref cancel);
            Assert.True(cancel);

            List<object> senders = new List<object>();
            List<object> seen = new List<object>();
            // Records the incoming view name and cancel flag, then vetoes, so cancel goes in false
            // and must come back true.
            control.BeforeViewSwitch += (s, e) => { senders.Add(s); seen.Add(e.newView); seen.Add(e.cancel); e.cancel = true; };
            control.ViewSwitch += (s, e) => senders.Add(s);
            control.Activate += (s, e) => senders.Add(s);
            control.SelectionChange += (s, e) => senders.Add(s);
            cancel = false;
            sink.BeforeViewSwitch("Woche", ref cancel);
            sink.ViewSwitch();
            sink.Activate();
            sink.SelectionChange();

            Assert.True(cancel);
            Assert.Equal(new object[] { "Woche", false }, seen);
            // One sender is recorded per raised event, four in all.
            Assert.Equal(4, senders.Count);
            Assert.All(senders, s => Assert.Same(control, s));
        }
    }
}
