using MiroVex.BLL;
using MiroVex.Basis.Views;
using System.Data;
using ZenraVo.CTR;

namespace MiroVex.Basis.Controllers
{
    /// <summary>
    /// 
    /// </summary>
    public interface IVerbrauchDetailsController
    {
        /// <summary>
        /// Soll der button angezeigt werden. bei unzureichender Berechtigung wird der barcode nicht angezeigt
        /// </summary>
        bool ShowBarcodeZuweisungButton { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pTree"></param>
        void BuildTreeColumns(VirtualTree pTree);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchZuweisen(DataRow pSelectedRow);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchZuweisungAufheben(DataRow pSelectedRow);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pselectedRow"></param>
        void ZuweisungAendern(DataRow pselectedRow);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchHinzufuegen(DataRow pSelectedRow);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchLoeschen(DataRow pSelectedRow);

        /// <summary>
        /// 
        /// </summary>
        void Complete();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pFuerStandort"></param>
        void StartBarcodeZuweisung(ZenraVo.BLL.Standort pFuerStandort);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pBarcode"></param>
        /// <param name="pMessage"></param>
        /// <param name="pKFZStandort"></param>
        /// <param name="pSelectedStandort"></param>
        /// <param name="pStandortAmp"></param>
        /// <returns></returns>
        bool BarcodeScanned(string pBarcode, out string pMessage, out ZenraVo.BLL.Standort pKFZStandort, out ZenraVo.BLL.Standort pSelectedStandort, out ZenraVo.BLL.Standort pStandortAmp);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pVerbrauchDetails"></param>
        void SetModel(MiroVex.Basis.Models.IVerbrauchDetailsModel pVerbrauchDetails);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pViewDetails"></param>
        void SetView(IVerbrauchDetailsView pViewDetails);
    }
}
