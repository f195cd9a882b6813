/*
 * Writes comma-separated rows to a file. A flag tracks whether the current line already has a
 * field, which decides when to emit a separator.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System;
using System.Globalization;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class OutputWriter {
    private StreamWriter stream;
    private bool beginningOfLine = true;

    public OutputWriter(string path, bool append, OutputWriter_Encoding encoding) {
        // ANSI maps to code page 1252; every other value writes UTF-8.
        Encoding enc = encoding == OutputWriter_Encoding.ANSI ? Encoding.GetEncoding(1252) : Encoding.UTF8;
        stream = new StreamWriter(path, append, enc);
    }

    /// <summary>
    /// Bypasses quoting and separators, and leaves the field flag unchanged.
    /// </summary>
    public void WriteRaw(string value) {
        stream.Write(value);
    }

    public void Write(string value = "") {
        if (value == null) {
            value = "";
        }
        // Strings are always quoted, and null is written as an empty quoted field "".
        _write(convert(value));
    }

    public void WriteInt(int value) {
        // Numbers are written unquoted with invariant formatting, so 1.5 always uses a dot.
        _write(value.ToString(CultureInfo.InvariantCulture));
    }

    public void WriteDouble(double value) {
        _write(value.ToString(CultureInfo.InvariantCulture));
    }

    private void _write(string value) {
        // A comma goes before every field except the first on a line.
        if (!beginningOfLine) {
            stream.Write(',');
        }
        stream.Write(value);
        if (beginningOfLine) {
            beginningOfLine = false;
        }
    }

    public void WriteLine(string value1 = null, string value2 = null) {
        if (value1 != null) {
            this.Write(value1);
        }
        if (value2 != null) {
            this.Write(value2);
        }
        stream.WriteLine();
        // Resetting the flag makes the next field start a new row without a leading comma.
        beginningOfLine = true;
    }

    public void WriteLineArray(StringArray array) {
        foreach (string val in array.Value) {
            this.Write(val);
        }
        this.WriteLine();
    }

    public void Close() {
        stream.Close();
    }

    private string convert(string value) {
        // Doubles embedded quotes, e.g. a"b becomes "a""b".
        return "\"" + value.Replace("\"", "\"\"") + "\"";
    }
}
