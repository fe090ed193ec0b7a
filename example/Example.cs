#:project ../src/GTNplugin.csproj
// Does the till's part: registers the plugin, raises its three events, prints the key commands sent.
using Plugin.TALTATOR.IVABarcode;
using TCPOS.Core.DataClasses;
using TCPOS.FrontEnd.BusinessLogic;
using TCPOS.FrontEnd.BusinessLogic.Plugins;
using TCPOS.FrontEnd.Devices.SharedInterfaces;

BLogic bl = new BLogic();
PluginManager pm = new PluginManager();
new GTNplugin().Register(bl, pm);

bool processed = false;
string articleCode = "8001234567890";
pm.OnBarcodeRead(new BarcodeInfo(), ref processed);
pm.OnBarcodeNotFound(new BarcodeInfo(), ref articleCode, ref processed);
pm.OnAfterAddArticle(new TransArticle(), new BarcodeInfo(), ref processed);
// A keyed-in article has no barcode info, so it sends no command.
pm.OnAfterAddArticle(new TransArticle(), null, ref processed);

foreach (KeyData kd in bl.ProcessedKeys)
{
    Console.WriteLine($"{(FuncKeysEnum)kd.FunctionCode} {(ImportFromIVABarcodeParametersEnum)kd.FunctionParameter} {(ImportFromIVABarcodeSecondaryParametersEnum)kd.SecondaryFunctionParameter}");
}
