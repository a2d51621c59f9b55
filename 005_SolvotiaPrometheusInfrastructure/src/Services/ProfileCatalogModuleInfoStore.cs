/*
 * Supplies the composite UI's module catalog XML by reading a file. The path defaults to
 * ProfileCatalog.xml, which is resolved against the working directory, and can be replaced through
 * CatalogFilePath.
 */
using System;
using Microsoft.Practices.CompositeUI.Configuration;
using System.IO;
using Microsoft.Practices.CompositeUI.Utility;


namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    public class ProfileCatalogModuleInfoStore : IModuleInfoStore
    {
        private string _catalogFilePath;

        public ProfileCatalogModuleInfoStore()
        {
            _catalogFilePath = "ProfileCatalog.xml";
        }

        public string CatalogFilePath
        {
            get { return _catalogFilePath; }
            set
            {
                Guard.ArgumentNotNullOrEmptyString(value, "Catalog File Path");
                _catalogFilePath = value;
            }
        }

        public string GetModuleListXml()
        {
            try
            {
                return File.ReadAllText(this._catalogFilePath);
            }
            catch (Exception)
            {
                // Any read failure, such as a missing file, yields null instead of an exception.
                return null;
            }
        }
    }
}
