using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System;
using System.Globalization;

/// <summary>
/// CSV reader for the files OutputWriter writes: comma-separated fields, text in quotes with inner
/// quotes doubled, numbers unquoted in invariant culture. Reads one record at a time.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class InputReader {
    private StreamReader stream;
    private List<string> fields = new List<string>();

    /// <summary>
    /// UTF8 false reads code page 1252, the mirror of OutputWriter_Encoding.ANSI.
    /// </summary>
    public InputReader(string path, bool UTF8 = true) {
        Encoding enc = UTF8 ? Encoding.UTF8 : Encoding.GetEncoding(1252);
        stream = new StreamReader(path, enc);
    }

    /// <summary>
    /// True when there is no record left to read.
    /// </summary>
    public bool EOF {
        get { return stream.EndOfStream; }
    }

    /// <summary>
    /// Number of fields in the current record; an empty line has none.
    /// </summary>
    public int FieldCount {
        get { return fields.Count; }
    }

    /// <summary>
    /// Moves to the next record and splits it into fields. Returns false at the end of the file,
    /// and the current record is then empty. A quoted field may hold line breaks, so a record can
    /// span several lines of the file.
    /// </summary>
    public bool ReadLine() {
        fields.Clear();
        if (stream.EndOfStream) {
            return false;
        }

        var field = new StringBuilder();
        bool quoted = false;
        bool inQuotes = false;
        int c;
        while ((c = stream.Read()) >= 0) {
            char ch = (char)c;
            if (inQuotes) {
                if (ch == '"') {
                    // A doubled quote is a quote inside the text; a single one closes it.
                    if (stream.Peek() == '"') {
                        stream.Read();
                        field.Append('"');
                    } else {
                        inQuotes = false;
                    }
                } else {
                    field.Append(ch);
                }
            } else if (ch == '"') {
                inQuotes = true;
                quoted = true;
            } else if (ch == ',') {
                fields.Add(field.ToString());
                field.Clear();
                quoted = false;
            } else if (ch == '\r' || ch == '\n') {
                if (ch == '\r' && stream.Peek() == '\n') {
                    stream.Read();
                }
                break;
            } else {
                field.Append(ch);
            }
        }
        // A line with no text and no comma is a record with no fields.
        if (fields.Count > 0 || quoted || field.Length > 0) {
            fields.Add(field.ToString());
        }
        return true;
    }

    /// <summary>
    /// The field at index (0-based) of the current record, as text without its quotes.
    /// </summary>
    public string Read(int index) {
        return fields[index];
    }

    /// <summary>
    /// Numbers are parsed in invariant culture, so the decimal point is always '.'.
    /// </summary>
    public int ReadInt(int index) {
        return int.Parse(fields[index], CultureInfo.InvariantCulture);
    }

    public double ReadDouble(int index) {
        return double.Parse(fields[index], CultureInfo.InvariantCulture);
    }

    public void Close() {
        stream.Close();
    }
}
