using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using System.Threading;

namespace CalneFen.Tests
{
    /// <summary>
    /// Runs a test's app as a process of its own, as a phone does: HOME is the app's folder (a new one unless a test restarts
    /// the app on the same folder), and the test's and the app's assemblies are loaded anew, so no static of an earlier
    /// start (Db, settings, Forms, the app) is left. The body, a static method of the test class, starts the app the
    /// example's way (Launcher.Start) on its own thread, which becomes the app's main thread.
    /// </summary>
    public static class AppProcess
    {
        public static string NewFolder()
        {
            var home = Path.Combine(Path.GetTempPath(), "calnefen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        public static void Run(Action body, string home = null)
        {
            if (body.Target != null || !body.Method.IsStatic)
                throw new ArgumentException("The body must be a static method.", nameof(body));
            // HOME stays set afterwards: the app's leftover threads write into the test's folder, never the user's.
            Environment.SetEnvironmentVariable("HOME", home ?? NewFolder());
            var context = new ProcessContext();
            var previous = SynchronizationContext.Current;
            try
            {
                using (context.EnterContextualReflection())
                {
                    var type = context.LoadFromAssemblyName(body.Method.DeclaringType.Assembly.GetName()).GetType(body.Method.DeclaringType.FullName, true);
                    type.GetMethod(body.Method.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(null, null);
                }
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>The assemblies next to the tests load anew; the .NET framework and xunit are shared.</summary>
        sealed class ProcessContext : AssemblyLoadContext
        {
            public ProcessContext() : base("app process")
            {
            }

            protected override Assembly Load(AssemblyName name)
            {
                var path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return name.Name.StartsWith("xunit") || !File.Exists(path) ? null : LoadFromAssemblyPath(path);
            }
        }
    }
}
