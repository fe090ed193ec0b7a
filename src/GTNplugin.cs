/*
 * Subscribes to three plugin-manager barcode events and answers each by sending a synthetic key
 * press with the IMPORTFROMIVABARCODE function code to the stored business logic. A read barcode
 * requests the AddArticle parameter, while an unmatched barcode or an article added with barcode
 * info requests GetArticle. Every request uses the InternalArticle secondary parameter.
 */
namespace Plugin.TALTATOR.IVABarcode
{
    using TCPOS.FrontEnd.BusinessLogic;
    using TCPOS.FrontEnd.BusinessLogic.Plugins;
    using TCPOS.FrontEnd.Devices.SharedInterfaces;
    using TCPOS.Core.DataClasses;

    public class GTNplugin : IPlugin
    {
        /// <summary>
        /// Set by Register; the handlers dereference it, so events must arrive only after
        /// registration.
        /// </summary>
        BLogic BL;

        public void Register(BLogic BL, PluginManager PM)
        {
            this.BL = BL;
            PM.OnBarcodeRead += PM_OnBarcodeRead;
            PM.OnBarcodeNotFound += PM_OnBarcodeNotFound;
            PM.OnAfterAddArticle += PM_OnAfterAddArticle;
        }

        private void PM_OnBarcodeRead(BarcodeInfo info, ref bool processed)
        {
            KeyData kd = new KeyData();
            kd.FunctionCode = (int)FuncKeysEnum.IMPORTFROMIVABARCODE;
            kd.FunctionParameter = (int)ImportFromIVABarcodeParametersEnum.AddArticle;
            kd.SecondaryFunctionParameter = (int)ImportFromIVABarcodeSecondaryParametersEnum.InternalArticle;
            this.BL.ProcessKey(kd);
        }

        /// <summary>
        /// Same key as a barcode read except for the GetArticle parameter; articleCode is not
        /// assigned here.
        /// </summary>
        private void PM_OnBarcodeNotFound(BarcodeInfo info, ref string articleCode, ref bool processed)
        {
            KeyData kd = new KeyData();
            kd.FunctionCode = (int)FuncKeysEnum.IMPORTFROMIVABARCODE;
            kd.FunctionParameter = (int)ImportFromIVABarcodeParametersEnum.GetArticle;
            kd.SecondaryFunctionParameter = (int)ImportFromIVABarcodeSecondaryParametersEnum.InternalArticle;
            this.BL.ProcessKey(kd);
        }

        private void PM_OnAfterAddArticle(TransArticle transArt, BarcodeInfo info, ref bool removeArticle)
        {
            // Articles added without barcode info send no key.
            if (info != null)
            {
                KeyData kd = new KeyData();
                kd.FunctionCode = (int)FuncKeysEnum.IMPORTFROMIVABARCODE;
                kd.FunctionParameter = (int)ImportFromIVABarcodeParametersEnum.GetArticle;
                kd.SecondaryFunctionParameter = (int)ImportFromIVABarcodeSecondaryParametersEnum.InternalArticle;
                this.BL.ProcessKey(kd);
            }
        }
    }
}
