namespace meldanix.views.custom.formatters
{
    /// <summary>A property table of the engine as rows of cell texts, for the saved reports.</summary>
    internal static class TableRows
    {
        public static string[][] Of(zalnono.Table table)
        {
            var rows = new string[table.getRows()][];
            for (int row = 0; row < rows.Length; row++)
            {
                rows[row] = new string[table.getCols()];
            }
            for (uint i = 0; i < table.getCellCount(); i++)
            {
                zalnono.TableCell cell = table.getCellAtIndex(i);
                if (cell.getRow() < rows.Length && cell.getColumn() < rows[cell.getRow()].Length)
                {
                    rows[cell.getRow()][cell.getColumn()] = cell.getValue().toString();
                }
            }
            return rows;
        }
    }
}
