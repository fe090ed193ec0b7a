#:project ../src/GTNplugin.csproj
// Does the till's part: registers the plugin, raises its three events, prints the key commands sent.
using Plugin.TALTATOR.IVABarcode;
using TCPOS.Core.DataClasses;
using TCPOS.FrontEnd.BusinessLogic;
using TCPOS.FrontEnd.BusinessLogic.Plugins;
using TCPOS.FrontEnd.Devices.SharedInterfaces;

BLogic BL = new BLogic();
PluginManager PM = new PluginManager();
new GTNplugin().Register(BL, PM);

bool processed = false;
string articleCode = "8001234567890";
PM.OnBarcodeRead(new BarcodeInfo(), ref processed);
PM.OnBarcodeNotFound(new BarcodeInfo(), ref articleCode, ref processed);
PM.OnAfterAddArticle(new TransArticle(), new BarcodeInfo(), ref processed);
// A keyed-in article has no barcode info, so it sends no command.
PM.OnAfterAddArticle(new TransArticle(), null, ref processed);

foreach (KeyData kd in BL.ProcessedKeys)
{
    Console.WriteLine($"{(FuncKeysEnum)kd.FunctionCode} {(ImportFromIVABarcodeParametersEnum)kd.FunctionParameter} {(ImportFromIVABarcodeSecondaryParametersEnum)kd.SecondaryFunctionParameter}");
}
