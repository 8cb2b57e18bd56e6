/*
 * Lists three column value kinds, Text, Date and Number, with fixed codes 0 to 2.
 */
namespace formsview.apps.diskutilityapp
{
    internal enum ColumnDataType
    {
        Text = 0,
        Date = 1,
        Number = 2
    }
}
