// The part of the Java class library and of the IKVM runtime that this port from Java calls
// (java.io, java.lang, java.nio, ikvm.internal, IKVM.Runtime), written over .NET with only the
// members the files use. No package serves IKVM.

namespace java.io
{
    public abstract class InputStream
    {
        /// <summary>Next byte as 0..255, or -1 at the end.</summary>
        public abstract int read();

        public virtual void close()
        {
        }
    }

    public abstract class OutputStream
    {
        /// <summary>Writes the low eight bits of b.</summary>
        public abstract void write(int b);

        public virtual void close()
        {
        }
    }

    public class BufferedInputStream : InputStream
    {
        private InputStream @in;

        public BufferedInputStream(InputStream @in)
        {
            this.@in = @in;
        }

        public override int read()
        {
            return @in.read();
        }

        public override void close()
        {
            @in.close();
        }
    }

    public class ByteArrayInputStream : InputStream
    {
        private readonly byte[] buf;
        private int pos;

        public ByteArrayInputStream(byte[] buf)
        {
            this.buf = buf;
        }

        public override int read()
        {
            // A byte is unsigned, so stored values come back as 0..255; for example, 0xFF reads as
            // 255 and can never be taken for the -1 end marker. The position advances only when a
            // byte is returned, so reads past the end keep returning -1.
            return pos < buf.Length ? buf[pos++] : -1;
        }
    }

    public class FileInputStream : InputStream
    {
        private readonly global::System.IO.Stream stream;

        public FileInputStream(string name)
        {
            // File.Exists is false for a directory as well as for a missing path, so both throw
            // FileNotFoundException here, with the path first in the message.
            if (!global::System.IO.File.Exists(name))
                throw new FileNotFoundException(name + " (No such file or directory)");
            // The buffer lets each one-byte read come from memory instead of going to the file
            // every time.
            stream = new global::System.IO.BufferedStream(global::System.IO.File.OpenRead(name));
        }

        public override int read()
        {
            // ReadByte already returns 0..255, or -1 at the end of the file, which is the contract
            // read() must keep.
            return stream.ReadByte();
        }

        public override void close()
        {
            stream.Dispose();
        }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        private readonly global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();

        public override void write(int b)
        {
            // The cast keeps only the low eight bits, so write(0x141) stores 0x41 and write(-1)
            // stores 0xFF.
            stream.WriteByte((byte)b);
        }

        public virtual byte[] toByteArray()
        {
            // ToArray returns a new array each call, holding everything written so far.
            return stream.ToArray();
        }
    }

    public class BufferedOutputStream : OutputStream
    {
        private readonly OutputStream @out;

        public BufferedOutputStream(OutputStream @out)
        {
            this.@out = @out;
        }

        public override void write(int b)
        {
            @out.write(b);
        }

        /// <summary>Closes the stream it writes to as well.</summary>
        public override void close()
        {
            @out.close();
        }
    }

    public class FileOutputStream : OutputStream
    {
        private readonly global::System.IO.Stream stream;

        public FileOutputStream(string name)
        {
            // File.Create makes the file, or truncates it to empty if it already exists.
            stream = new global::System.IO.BufferedStream(global::System.IO.File.Create(name));
        }

        public override void write(int b)
        {
            stream.WriteByte((byte)b);
        }

        /// <summary>
        /// Disposing the BufferedStream flushes it first, so bytes still in its buffer reach the
        /// file only once close() has been called.
        /// </summary>
        public override void close()
        {
            stream.Dispose();
        }
    }

    public class File
    {
        private readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public virtual bool exists()
        {
            // True for an existing directory as well as a file.
            return global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path);
        }
    }

    public class PrintStream
    {
        private readonly global::System.IO.TextWriter writer;

        public PrintStream(global::System.IO.TextWriter writer)
        {
            this.writer = writer;
        }

        public virtual void println(object x)
        {
            writer.WriteLine(x);
        }
    }

    public class IOException : java.lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}

namespace java.lang
{
    /// <summary>
    /// Deriving from System.Exception lets ordinary .NET catch blocks and the MapException helper
    /// handle these Java-style exceptions.
    /// </summary>
    public class Throwable : global::System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        /// <summary>
        /// The .NET message becomes the cause's ToString() (type name plus message), and the cause
        /// is kept as InnerException.
        /// </summary>
        public Throwable(global::System.Exception cause) : base(cause?.ToString(), cause)
        {
        }

        public virtual void printStackTrace()
        {
            instancehelper_printStackTrace(this);
        }

        /// <summary>
        /// The helper takes any System.Exception, not only a Throwable, so .NET exceptions caught
        /// by ported code can be printed too; ToString includes the stack trace.
        /// </summary>
        public static void instancehelper_printStackTrace(global::System.Exception e)
        {
            global::System.Console.Error.WriteLine(e);
        }

        public static string instancehelper_getLocalizedMessage(global::System.Exception e)
        {
            return e.Message;
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }

        public Exception(global::System.Exception cause) : base(cause)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }

        public RuntimeException(global::System.Exception cause) : base(cause)
        {
        }
    }

    public class AssertionError : Throwable
    {
        public AssertionError()
        {
        }

        /// <summary>
        /// Convert.ToString gives an empty string for a null detail, so the message is "" rather
        /// than null.
        /// </summary>
        public AssertionError(object detail) : base(global::System.Convert.ToString(detail))
        {
        }
    }

    public static class System
    {
        public static readonly java.io.PrintStream err = new java.io.PrintStream(global::System.Console.Error);

        public static void exit(int status)
        {
            global::System.Environment.Exit(status);
        }

        public static long currentTimeMillis()
        {
            // Milliseconds since the Unix epoch in UTC, as a long, matching Java's value.
            return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    public static class String
    {
        public static int instancehelper_compareTo(string s, string other)
        {
            // CompareOrdinal compares UTF-16 code units one by one, so callers must rely only on
            // the sign: "a" against "b" is negative, and equal strings give 0.
            return global::System.String.CompareOrdinal(s, other);
        }
    }

    public static class Math
    {
        public static int min(int a, int b)
        {
            return global::System.Math.Min(a, b);
        }
    }

    /// <summary>
    /// Characters in an array of the capacity given to the constructor; capacity() keeps
    /// returning it until more characters than that are held.
    /// </summary>
    public class StringBuffer
    {
        /// <summary>
        /// Only the first count entries are content; slots beyond count can hold stale characters
        /// from earlier deletes.
        /// </summary>
        private char[] value;
        private int count;

        public StringBuffer(int capacity)
        {
            value = new char[capacity];
        }

        public virtual int capacity()
        {
            return value.Length;
        }

        public virtual int length()
        {
            return count;
        }

        public virtual void append(char c)
        {
            // The array grows only when it is full, to twice its length plus two, so capacity 16
            // becomes 34, and a zero-capacity buffer still grows to 2.
            if (count == value.Length)
                global::System.Array.Resize(ref value, value.Length * 2 + 2);
            value[count++] = c;
        }

        public virtual char charAt(int index)
        {
            // The check is against count, not capacity, so slots allocated but not yet appended
            // are out of range.
            if (index < 0 || index >= count)
                throw new global::System.IndexOutOfRangeException("index " + index + ", length " + count);
            return value[index];
        }

        public virtual void setCharAt(int index, char c)
        {
            if (index < 0 || index >= count)
                throw new global::System.IndexOutOfRangeException("index " + index + ", length " + count);
            value[index] = c;
        }

        /// <summary>Removes the characters from start up to, not including, end.</summary>
        public virtual void delete(int start, int end)
        {
            // An end past the content is cut down to count, so delete(k, very large) removes
            // everything from k on.
            if (end > count)
                end = count;
            // Characters from end onward slide left over the removed span; for example, delete(1,
            // 3) on "abcde" copies "de" to index 1, leaving "ade" with count 3.
            global::System.Array.Copy(value, end, value, start, count - end);
            count -= end - start;
        }
    }

    public class Class
    {
        /// <summary>Assertions are off, as in a JVM started without -ea.</summary>
        public virtual bool desiredAssertionStatus()
        {
            return false;
        }
    }
}

namespace java.nio
{
    /// <summary>Bytes with a position and a limit, read and written relative to the position.</summary>
    public class ByteBuffer
    {
        private readonly byte[] hb;
        /// <summary>
        /// Index of the next byte that get or put uses; it always stays within 0..lim.
        /// </summary>
        private int position;
        /// <summary>
        /// End of the readable or writable region; get and put refuse to go at or past it.
        /// </summary>
        private int lim;

        private ByteBuffer(byte[] array)
        {
            hb = array;
            // A new buffer starts at position 0 with the whole array usable.
            lim = array.Length;
        }

        public static ByteBuffer wrap(byte[] array)
        {
            return new ByteBuffer(array);
        }

        public ByteBuffer rewind()
        {
            position = 0;
            return this;
        }

        /// <summary>Nothing here returns to a mark (no reset()), so marking changes nothing.</summary>
        public ByteBuffer mark()
        {
            return this;
        }

        public ByteBuffer limit(int newLimit)
        {
            // The limit may equal the array length but never exceed it.
            if (newLimit < 0 || newLimit > hb.Length)
                throw new global::System.ArgumentOutOfRangeException(nameof(newLimit));
            lim = newLimit;
            // Lowering the limit below the current position pulls the position back, so the
            // invariant position <= lim holds.
            if (position > lim)
                position = lim;
            return this;
        }

        public bool hasRemaining()
        {
            return position < lim;
        }

        public byte get()
        {
            // Running out throws InvalidOperationException, not a Java buffer exception, so
            // callers catching java.lang types will not see it.
            if (position >= lim)
                throw new global::System.InvalidOperationException("buffer underflow");
            return hb[position++];
        }

        public ByteBuffer put(byte b)
        {
            if (position >= lim)
                throw new global::System.InvalidOperationException("buffer overflow");
            // Writes go straight into the wrapped array, so the caller's array shows the bytes put
            // here.
            hb[position++] = b;
            return this;
        }
    }
}

namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        /// <summary>
        /// A static readonly field of a generic class is created once for each type argument, so
        /// every use of ClassLiteral&lt;T&gt;.Value for the same T gets the same Class object.
        /// </summary>
        public static readonly java.lang.Class Value = new java.lang.Class();
    }
}

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags
        {
            None
        }

        /// <summary>Returns e as T, or null when e is no T, so the caller rethrows it.</summary>
        public static T MapException<T>(global::System.Exception e, MapFlags mode) where T : global::System.Exception
        {
            // Only the type test decides the result; mode is not read.
            return e as T;
        }
    }
}
