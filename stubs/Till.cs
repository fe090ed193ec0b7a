// A plain stand-in for the till that loads the plugin: only the types and members it uses.
namespace TCPOS.Core.DataClasses
{
    public class KeyData
    {
        public int FunctionCode;
        public int FunctionParameter;
        public int SecondaryFunctionParameter;
    }

    public enum FuncKeysEnum { IMPORTFROMIVABARCODE }

    public enum ImportFromIVABarcodeParametersEnum { AddArticle, GetArticle }

    public enum ImportFromIVABarcodeSecondaryParametersEnum { InternalArticle }
}

namespace TCPOS.FrontEnd.Devices.SharedInterfaces
{
    public class BarcodeInfo
    {
    }
}

namespace TCPOS.FrontEnd.BusinessLogic
{
    using System.Collections.Generic;
    using TCPOS.Core.DataClasses;

    public class TransArticle
    {
    }

    public class BLogic
    {
        public List<KeyData> ProcessedKeys = new List<KeyData>();

        public void ProcessKey(KeyData kd)
        {
            this.ProcessedKeys.Add(kd);
        }
    }
}

namespace TCPOS.FrontEnd.BusinessLogic.Plugins
{
    using TCPOS.FrontEnd.Devices.SharedInterfaces;

    public delegate void BarcodeReadEvent(BarcodeInfo info, ref bool processed);

    public delegate void BarcodeNotFoundEvent(BarcodeInfo info, ref string articleCode, ref bool processed);

    public delegate void AfterAddArticleEvent(TransArticle transArt, BarcodeInfo info, ref bool removeArticle);

    public interface IPlugin
    {
        void Register(BLogic BL, PluginManager PM);
    }

    public class PluginManager
    {
        public BarcodeReadEvent OnBarcodeRead;
        public BarcodeNotFoundEvent OnBarcodeNotFound;
        public AfterAddArticleEvent OnAfterAddArticle;
    }
}
