using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    public class CatalogTests
    {
        [Fact]
        public void CatalogItemBuildsItsModelThroughTheHostBuilder()
        {
            var model = TestHost.Create().Catalog.FindByLocalName("NIPXIe5840").Model;

            Assert.True(model.IsKind<RFPxiModuleVstKind>());
            Assert.Equal("PXI Vector Signal Transceiver", model.GetValue(Symbols.DefaultAliasName));
            Assert.Equal("PXIe-5840:Associations", model.GetValue(RFSymbols.AssociationsHelpId));
        }
    }
}
