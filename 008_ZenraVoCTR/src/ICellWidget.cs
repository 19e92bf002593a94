/*
 * Declares a contract for widgets that expose the text they drew as DrawnText.
 */
namespace ZenraVo.CTR
{
    public interface ICellWidget
    {
        string DrawnText
        {
            get;
        }
    }
}
