// Stand-in for Mono.Android's Java.* bindings: only the types and members the app calls, done with .NET on
// this machine. Java.Nio, Java.Nio.Channels and Java.Util.Concurrent hold one empty type each so that the
// namespaces the app imports exist.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        public Class Class => new Class(GetType());
        /// <summary>
        /// Dispose does nothing in this stub, whereas Xamarin's releases the object's Java peer
        /// reference.
        /// </summary>
        public void Dispose() { }

        // As in Xamarin, a C# string passes where a Java object is expected, and casts back.
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator string(Object value) => value?.ToString();
    }

    public sealed class String : Object
    {
        readonly string value;
        public String() : this("") { }
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    public static class JavaSystem { }

    /// <summary>A Java class: its Java name is its stand-in type's name, package lower-cased
    /// (android.os.SystemProperties is Android.OS.SystemProperties).</summary>
    public sealed class Class : Object
    {
        readonly System.Type type;
        internal Class(System.Type type) { this.type = type; }
        public string Name => type.Namespace?.ToLowerInvariant() + "." + type.Name;

        public static Class ForName(string className) =>
            typeof(Class).Assembly.GetTypes().Select(t => new Class(t)).FirstOrDefault(c => c.Name == className)
            ?? throw new ClassNotFoundException(className);

        public Reflect.Method GetMethod(string name, params Class[] parameterTypes)
        {
            var types = parameterTypes.Select(p => p.type == typeof(String) ? typeof(string) : p.type).ToArray();
            // The lookup is case-insensitive, includes non-public members and finds static methods
            // only; Java's getMethod matches names exactly and returns public methods, instance
            // ones included.
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.IgnoreCase;
            var method = type.GetMethod(name, flags, types);
            return method != null ? new Reflect.Method(method) : throw new NoSuchMethodException(Name + "." + name);
        }
    }

    public class Throwable : System.Exception { public Throwable(string message = null) : base(message) { } }
    public class Exception : Throwable { public Exception(string message = null) : base(message) { } }
    public class RuntimeException : Exception { public RuntimeException(string message = null) : base(message) { } }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException(string message = null) : base(message) { } }
    public class NumberFormatException : IllegalArgumentException { }
    public class ReflectiveOperationException : Exception { public ReflectiveOperationException(string message = null) : base(message) { } }
    public class ClassNotFoundException : ReflectiveOperationException { public ClassNotFoundException(string message) : base(message) { } }
    public class NoSuchMethodException : ReflectiveOperationException { public NoSuchMethodException(string message) : base(message) { } }
    public class IllegalAccessException : ReflectiveOperationException { }

    /// <summary>Starts programs on this machine, as Runtime.exec does on the phone.</summary>
    public sealed class Runtime : Object
    {
        static readonly Runtime runtime = new Runtime();
        public static Runtime GetRuntime() => runtime;

        public Process Exec(string command)
        {
            var words = command.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
            var info = new System.Diagnostics.ProcessStartInfo(words[0])
            { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var word in words.Skip(1)) info.ArgumentList.Add(word);
            try { return new Process(System.Diagnostics.Process.Start(info)); }
            catch (Win32Exception e) { throw new Java.IO.IOException(e.Message); }
        }
    }

    public class Process : Object
    {
        readonly System.Diagnostics.Process process;
        internal Process(System.Diagnostics.Process process) { this.process = process; }
        /// <summary>
        /// Kill(true) forcibly ends the whole process tree, while Java's destroy asks only the
        /// process itself to terminate.
        /// </summary>
        public void Destroy() { process.Kill(true); process.Dispose(); }
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        readonly MethodInfo method;
        internal Method(MethodInfo method) { this.method = method; }

        /// <summary>Static methods only, as the stand-in's hidden classes have; the receiver is ignored.</summary>
        public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args)
        {
            // Each argument is passed as a .NET string and the result is returned as one; a
            // private method runs without setAccessible, where Java throws IllegalAccessException.
            try { return (string)method.Invoke(null, args.Select(a => (object)(string)a).ToArray()); }
            catch (TargetParameterCountException e) { throw new Java.Lang.IllegalArgumentException(e.Message); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(e.InnerException?.Message); }
        }
    }

    public class InvocationTargetException : Java.Lang.ReflectiveOperationException { public InvocationTargetException(string message) : base(message) { } }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        public string Path { get; }
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
    }

    public class IOException : Java.Lang.Exception { public IOException(string message) : base(message) { } }

    public abstract class Reader : Java.Lang.Object { internal System.IO.TextReader text; }
    public class FileReader : Reader { public FileReader(File file) { text = new System.IO.StreamReader(file.Path); } }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader @in) { text = @in.text; }
        public string ReadLine() => text.ReadLine();
        public void Close() => text.Dispose();
    }
}

namespace Java.Net
{
    /// <summary>This machine's network interfaces.</summary>
    public sealed class NetworkInterface : Java.Lang.Object
    {
        readonly System.Net.NetworkInformation.NetworkInterface nic;
        NetworkInterface(System.Net.NetworkInformation.NetworkInterface nic) { this.nic = nic; }
        public string Name => nic.Name;

        public byte[] GetHardwareAddress()
        {
            var bytes = nic.GetPhysicalAddress().GetAddressBytes();
            return bytes.Length == 0 ? null : bytes;
        }

        public static Java.Util.IEnumeration NetworkInterfaces => new Java.Util.Enumeration(
            System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Select(n => new NetworkInterface(n)));
    }
}

namespace Java.Util
{
    public interface IEnumeration
    {
        bool HasMoreElements { get; }
        Java.Lang.Object NextElement();
    }

    sealed class Enumeration : Java.Lang.Object, IEnumeration
    {
        readonly Queue<Java.Lang.Object> items;
        internal Enumeration(IEnumerable<Java.Lang.Object> items) { this.items = new Queue<Java.Lang.Object>(items); }
        public bool HasMoreElements => items.Count > 0;
        /// <summary>
        /// On an empty queue, Dequeue throws InvalidOperationException, where Java's nextElement
        /// throws NoSuchElementException.
        /// </summary>
        public Java.Lang.Object NextElement() => items.Dequeue();
    }

    public static class Collections
    {
        public static IList List(IEnumeration e)
        {
            var list = new ArrayList();
            while (e.HasMoreElements) list.Add(e.NextElement());
            return list;
        }
    }

    /// <summary>The current culture of this machine.</summary>
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        Locale(CultureInfo culture) { this.culture = culture; }

        /// <summary>As Java does, the C/POSIX locale (.NET's invariant culture) reads as en-US.</summary>
        public static Locale Default => new Locale(
            CultureInfo.CurrentCulture.Name == "" ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.CurrentCulture);

        /// <summary>The language's name in that language ("English" for en-US).</summary>
        public string GetDisplayLanguage() => CultureInfo.GetCultureInfo(culture.TwoLetterISOLanguageName).NativeName;
    }
}

namespace Java.Util.Concurrent { public enum TimeUnit { } }
namespace Java.Nio { public abstract class ByteBuffer : Java.Lang.Object { } }
namespace Java.Nio.Channels { public abstract class FileChannel : Java.Lang.Object { } }
