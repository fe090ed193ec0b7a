/*
 * Tests that the plugin answers each of the three manager events by sending exactly one key to the
 * business logic, while leaving the by-ref flag false. xUnit builds a new class instance for each
 * test, so each test starts with fresh stubs and an empty key list. The constructor registers the
 * plugin, each test raises one event, and AssertSentOnly checks the result.
 */
#:package xunit.v3@3.2.2
#:project ../src/GTNplugin.csproj
namespace Plugin.TALTATOR.IVABarcode.Tests
{
    using TCPOS.Core.DataClasses;
    using TCPOS.FrontEnd.BusinessLogic;
    using TCPOS.FrontEnd.BusinessLogic.Plugins;
    using TCPOS.FrontEnd.Devices.SharedInterfaces;
    using Xunit;

    public class GTNpluginTests
    {
        BLogic BL = new BLogic();
        PluginManager PM = new PluginManager();
        bool processed = false;

        public GTNpluginTests()
        {
            // Register has to fill the manager's delegate fields, because invoking a field that is
            // still null throws NullReferenceException.
            new GTNplugin().Register(this.BL, this.PM);
        }

        private void AssertSentOnly(ImportFromIVABarcodeParametersEnum parameter)
        {
            // Assert.Single fails on zero keys and on several keys, so a handler that sends twice
            // fails too.
            KeyData kd = Assert.Single(this.BL.ProcessedKeys);
            Assert.Equal((int)FuncKeysEnum.IMPORTFROMIVABARCODE, kd.FunctionCode);
            Assert.Equal((int)parameter, kd.FunctionParameter);
            Assert.Equal((int)ImportFromIVABarcodeSecondaryParametersEnum.InternalArticle, kd.SecondaryFunctionParameter);
            // In the after-add test this flag is passed as removeArticle, so false here also means
            // the article is kept.
            Assert.False(this.processed);
        }

        [Fact]
        public void BarcodeReadAddsArticle()
        {
            this.PM.OnBarcodeRead(new BarcodeInfo(), ref this.processed);
            this.AssertSentOnly(ImportFromIVABarcodeParametersEnum.AddArticle);
        }

        [Fact]
        public void BarcodeNotFoundGetsArticle()
        {
            string articleCode = "123";
            this.PM.OnBarcodeNotFound(new BarcodeInfo(), ref articleCode, ref this.processed);
            this.AssertSentOnly(ImportFromIVABarcodeParametersEnum.GetArticle);
            // The handler must not rewrite the by-ref article code.
            Assert.Equal("123", articleCode);
        }

        [Fact]
        public void OnlyScannedArticleAddedGetsArticle()
        {
            // Null barcode info marks a keyed-in article, which must send no key.
            this.PM.OnAfterAddArticle(new TransArticle(), null, ref this.processed);
            Assert.Empty(this.BL.ProcessedKeys);
            this.PM.OnAfterAddArticle(new TransArticle(), new BarcodeInfo(), ref this.processed);
            this.AssertSentOnly(ImportFromIVABarcodeParametersEnum.GetArticle);
        }
    }
}
