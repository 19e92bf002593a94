namespace MiroVex.ICustom
{
    /// <summary>
    /// A customer's adaptation of the missions plugin: the models, view and controllers of its screens.
    /// The plugin finds the implementing type in the assembly named by CustomModelAssembly.
    /// </summary>
    public interface ICustomAdaption
    {
        MiroVex.Basis.Models.IVerbrauchModel VerbrauchModel { get; }
        MiroVex.Basis.Views.IVerbrauchView VerbrauchView { get; }
        MiroVex.Basis.Models.IVerbrauchDetailsModel VerbrauchModelDetails { get; }
        MiroVex.Basis.Controllers.IEinsatzDetailsController EinsatzDetailsController { get; }
        MiroVex.Basis.Models.IEinsatzDetailsModel EinsatzDetailsModel { get; }
        MiroVex.Basis.Controllers.IVerbrauchDetailsController VerbrauchDetailsController { get; }
    }
}
