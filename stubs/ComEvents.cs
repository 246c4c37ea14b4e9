// Stand-in for the runtime's COM event hookup, which Mono lacks (adding a handler to an event of a
// COM object throws there): as the .NET Framework runtime does, it creates the provider that the
// event interface's ComEventInterfaceAttribute names, with the COM object.
using System;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class ComEvents
    {
        public static T Hookup<T>(object comObject) where T : class
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(attribute.EventProvider, comObject);
        }
    }
}
