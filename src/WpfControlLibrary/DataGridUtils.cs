/*
 * Copies a DataGrid's header text and cell text, with their alignment, into a TabelaGrid. It first
 * builds one header row from the column headers and their header-style alignment, then one row per
 * data item from the realized cells. Rows and cells are reached through the grid's item container
 * generators. When virtualization has not created a row or cell yet, the helpers force layout and
 * scroll it into view, so a call can scroll the grid. GetVisualChild finds the cells presenter
 * inside each row container.
 */
using com.torroria;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace WpfControlLibrary
{
    internal class DataGridUtils
    {
        /// <summary>
        /// Every column must be a DataGridTextColumn with a string header, and every realized cell
        /// must hold a TextBlock; other column types or cell content make the casts or the Text
        /// read throw.
        /// </summary>
        public static TabelaGrid GetTabelaGrid(DataGrid dg)
        {
            var tabela = new TabelaGrid() { };
            var header = new TabelaGrid.TabelaRow() { };
            foreach (var column in dg.Columns)
            {
                var dtCol = (DataGridTextColumn)column;
                var textStyle = "";

                // Header alignment comes only from a HorizontalContentAlignment setter placed
                // directly in the column's HeaderStyle; without one the header cell gets an empty
                // style string, not text-start.
                if (dtCol.HeaderStyle?.Setters?.OfType<Setter>()?.FirstOrDefault(s => s.Property.Name == "HorizontalContentAlignment") is Setter alignment)
                {
                    textStyle = AlignmentToStyle((HorizontalAlignment)alignment.Value);
                }

                header.AddCell((string)column.Header, textStyle, "");
            }
            tabela.AddRow(header);

            // The new-item placeholder row, there when adding rows is allowed, is skipped.
            for (int row = 0; row < dg.Items.Count; row++)
            {
                if (dg.Items[row] == CollectionView.NewItemPlaceholder) continue;
                var tableRow = new TabelaGrid.TabelaRow { };
                for (int col = 0; col < dg.Columns.Count; col++)
                {
                    // row indexes Items with the placeholder included, which is the index the
                    // container generator expects; a data cell's style comes from its TextBlock's
                    // own HorizontalAlignment, not from the column.
                    var textBlock = (GetCell(dg, row, col).Content as TextBlock);
                    tableRow.AddCell(textBlock.Text, AlignmentToStyle(textBlock.HorizontalAlignment), "");
                }
                tabela.AddRow(tableRow);
            }

            return tabela;
        }

        /// <summary>
        /// Left, Center and Right map one to one; Stretch and any other value fall back to
        /// text-start, the same as Left.
        /// </summary>
        private static string AlignmentToStyle(HorizontalAlignment alignment)
        {
            switch (alignment)
            {
                case HorizontalAlignment.Left: return "text-start";
                case HorizontalAlignment.Center: return "text-center";
                case HorizontalAlignment.Right: return "text-end";
                default: return "text-start";
            }
        }

        //Essas funcoes ajudam a acessar a celula de um determinado datagrid
        private static DataGridCell GetCell(DataGrid dg, int row, int column)
        {
            // rowContainer is null only if the row still has no container after GetRow scrolled to
            // it; null is then returned to the caller.
            var rowContainer = GetRow(dg, row);
            if (rowContainer != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                DataGridCell cell =
                (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);

                // With column virtualization, a cell whose column is off screen has no container
                // yet; scrolling that column into view generates it, and the second lookup can
                // still return null.
                if (cell == null)
                {
                    // bring the column into view
                    dg.ScrollIntoView(rowContainer.Item, dg.Columns[column]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                }

                return cell;
            }
            return null;
        }

        private static DataGridRow GetRow(DataGrid gd, int index)
        {
            // ContainerFromIndex returns null for rows that virtualization has not realized;
            // UpdateLayout and then ScrollIntoView make the grid generate the row before the
            // second lookup.
            DataGridRow row = (DataGridRow)gd.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null)
            {

                gd.UpdateLayout();
                gd.ScrollIntoView(gd.Items[index]);
                row = (DataGridRow)gd.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;

        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its own descendants, and the
        /// first match stops the search; the result is null when no descendant is a T.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }
}
