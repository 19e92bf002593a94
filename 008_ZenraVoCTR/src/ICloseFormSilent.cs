/*
 * Declares a contract with one parameterless method, CloseFormSilent, for closing a form.
 */
namespace ZenraVo.CTR
{
    public interface ICloseFormSilent
    {
        void CloseFormSilent();
    }
}
