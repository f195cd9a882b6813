using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria.InteropForms
{
    /// <summary>
    /// Code conversions for an export: each own code maps to the code the other system uses.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ConversaoCodigos
    {
        /// <summary>
        /// Raw material codes (MateriaPrima.Codigo) to the other system's item codes.
        /// </summary>
        public Codigos MateriasPrimas { get; } = new Codigos();

        /// <summary>
        /// Code-to-code table; codes are compared exactly, case-sensitively.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class Codigos
        {
            private readonly Dictionary<string, string> codigos = new Dictionary<string, string>();

            /// <summary>
            /// Maps from to to; adding a code again replaces its value.
            /// </summary>
            public void Add(string from, string to)
            {
                codigos[from] = to;
            }

            public bool ContainsKey(string from)
            {
                return codigos.ContainsKey(from);
            }

            /// <summary>
            /// Throws KeyNotFoundException for a code that was not added; check ContainsKey first.
            /// </summary>
            public string GetValue(string from)
            {
                return codigos[from];
            }
        }
    }
}
