/*
 * Builds a titled grid for printing: callers add TabelaRow objects, fill each row cell by cell,
 * and GetData hands the title, subtitle and row list to the page. Row order and cell order follow
 * the order of the calls.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TabelaGrid : TemplatePrinterSingleSection
    {
        public string Title { get; set; }
        public string TitleSub { get; set; }

        /// <summary>
        /// The page receives the rows themselves, so changes made to a row after AddRow still show
        /// up when the data is serialized later.
        /// </summary>
        private List<TabelaRow> grid = new List<TabelaRow>();

        public void AddRow(TabelaRow row)
        {
            grid.Add(row);
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return new Dictionary<string, object>
            {
                { "Title", Title },
                { "TitleSub", TitleSub },
                { "Grid", grid },
            };
        }


        /// <summary>
        /// Plain holder of one cell's text plus style and color strings, serialized through its
        /// public fields.
        /// </summary>
        public class TabelaCell
        {
            public string Value;
            public string Style;

            public string Color;
        }

        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class TabelaRow
        {
            /// <summary>
            /// Hidden from COM, so COM callers can only fill a row through AddCell.
            /// </summary>
            [ComVisible(false)]
            public List<TabelaCell> Cells = new List<TabelaCell>();

            public void AddCell(string Value, string Style, string Color)
            {
                Cells.Add(new TabelaCell()
                {
                    Value = Value,
                    Style = Style,
                    Color = Color
                });
            }
        }
    }
}
