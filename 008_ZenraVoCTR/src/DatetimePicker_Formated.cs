/*
 * Date picker that switches itself to the short date format as soon as it is constructed.
 */
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    public class DatetimePicker_Formated : DateTimePicker
    {
        public DatetimePicker_Formated()
            : base()
        {
            this.Format = DateTimePickerFormat.Short;
            
        }   
    }
}
