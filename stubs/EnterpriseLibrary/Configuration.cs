// Stand-in for the Enterprise Library configuration source and data settings (Microsoft.Practices.EnterpriseLibrary
// .Common.Configuration, .Data.Configuration), written from the calls of the parts: it reads the dataConfiguration
// section of a configuration file, such as the program's App.config, through System.Configuration.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System.Configuration;

    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
    }

    /// <summary>The sections of one configuration file.</summary>
    public class FileConfigurationSource : IConfigurationSource
    {
        private readonly System.Configuration.Configuration configuration;

        public FileConfigurationSource(string configurationFilepath)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = configurationFilepath };
            configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public ConfigurationSection GetSection(string sectionName)
        {
            return configuration.GetSection(sectionName);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    using System.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

    /// <summary>The dataConfiguration section: which of the connectionStrings is the default database.</summary>
    public class DatabaseSettings : ConfigurationSection
    {
        public const string SectionName = "dataConfiguration";

        [ConfigurationProperty("defaultDatabase", DefaultValue = "")]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
            set { this["defaultDatabase"] = value; }
        }

        /// <summary>The section from the source, or null where the source has none.</summary>
        public static DatabaseSettings GetDatabaseSettings(IConfigurationSource configurationSource)
        {
            return configurationSource.GetSection(SectionName) as DatabaseSettings;
        }
    }
}
