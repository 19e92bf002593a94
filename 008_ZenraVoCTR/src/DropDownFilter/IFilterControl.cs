/*
 * Contract for a filter control that can take focus and reports selection changes.
 */
using System;

namespace ZenraVo.CTR.DropDownFilter
{
    public interface IFilterControl
    {
        void Focus();
        event EventHandler OnSelectedValueChanged;
    }

}
