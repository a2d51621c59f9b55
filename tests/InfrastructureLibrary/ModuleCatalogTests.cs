/*
 * Exercises the profile catalog loader. A solution-profile XML with two sections and module
 * dependencies is written to a temp file, read through ProfileCatalogModuleInfoStore and
 * SolutionProfileParser, and listed by ModuleInfoStoreEnumerator. Modules of a section that
 * another section depends on must come first, and each module must come after the modules it
 * depends on. A dependency cycle makes parsing throw, and a missing catalog file gives an empty
 * list.
 */
using System;
using System.IO;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureLibrary
{
    public class ModuleCatalogTests
    {
        /// <summary>
        /// The Modules section depends on the Infrastructure section. Jurist depends on Billing
        /// even though Jurist is listed first.
        /// </summary>
        private const string Catalog = @"<?xml version=""1.0"" encoding=""utf-8""?>
<SolutionProfile xmlns=""http://schemas.microsoft.com/pag/cab-profile/2.0"">
  <Section Name=""Modules"">
    <Dependencies><Dependency Name=""Infrastructure"" /></Dependencies>
    <Modules>
      <ModuleInfo Name=""Jurist"" AssemblyFile=""Jurist.dll"">
        <Dependencies><Dependency Name=""Billing"" /></Dependencies>
      </ModuleInfo>
      <ModuleInfo Name=""Billing"" AssemblyFile=""Billing.dll"" />
    </Modules>
  </Section>
  <Section Name=""Infrastructure"">
    <Modules><ModuleInfo Name=""UI"" AssemblyFile=""UI.dll"" /></Modules>
  </Section>
</SolutionProfile>";

        [Fact]
        public void CatalogFileListsEachModuleAfterThoseItDependsOn()
        {
            string fileName = Path.GetTempFileName();
            try
            {
                File.WriteAllText(fileName, Catalog);
                var enumerator = new ModuleInfoStoreEnumerator(new ProfileCatalogModuleInfoStore { CatalogFilePath = fileName }, new SolutionProfileParser());

                // UI comes first because it is in the section depended on; Billing then precedes
                // Jurist despite the listing order.
                Assert.Equal(new[] { "UI.dll", "Billing.dll", "Jurist.dll" }, enumerator.EnumerateModules().Select(module => module.AssemblyFile));
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void ModulesThatDependOnEachOtherAreRefused()
        {
            // Gives Billing a dependency back on Jurist, which closes a two-module cycle.
            string circle = Catalog.Replace(@"<ModuleInfo Name=""Billing"" AssemblyFile=""Billing.dll"" />",
                @"<ModuleInfo Name=""Billing"" AssemblyFile=""Billing.dll""><Dependencies><Dependency Name=""Jurist"" /></Dependencies></ModuleInfo>");

            Assert.Throws<ApplicationException>(() => new SolutionProfileParser().Parse(circle));
        }

        [Fact]
        public void MissingCatalogListsNoModule()
        {
            // No file exists at this path, so the enumerator must yield nothing instead of
            // throwing.
            var enumerator = new ModuleInfoStoreEnumerator(new ProfileCatalogModuleInfoStore { CatalogFilePath = "no such catalog.xml" }, new SolutionProfileParser());

            Assert.Empty(enumerator.EnumerateModules());
        }
    }
}
