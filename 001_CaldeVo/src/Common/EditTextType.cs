/*
 * Enumerates three text control kinds, with ordinal values zero through two.
 */
namespace CaldeVo.Common
{
    public enum EditTextType
    {
        TextBox,
        RichTextBox,
        DatagridViewText
    }

}
