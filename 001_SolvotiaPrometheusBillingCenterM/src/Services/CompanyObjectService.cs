/*
 * Wraps database stored procedures for company objects, their types, their address links and their
 * address-link-service records behind the ICompanyObjectService and ICompanyPanelService
 * interfaces. Most methods follow the same path. They build a command with the inherited
 * GetStoredProcCommand, add typed Npgsql parameters, run it through an inherited execution helper,
 * and map rows with a static reader delegate from the entity class. In most methods an exception
 * goes to ShowError and is replaced by a fallback: an empty object, list, string or DataTable, or
 * for write operations the exception message in place of the procedure's text result. The two
 * list-filling methods share a lazily loaded cache of object types and feed the matched type into
 * GetCompanyObjectByType before adding results to a WinForms control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// One instance serves both the object-editing and panel interfaces, so the type cache below is
    /// shared by every caller holding either interface.
    /// </summary>
    public sealed class CompanyObjectService : BasePrometheusService, ICompanyObjectService, ICompanyPanelService
    {
        /// <summary>
        /// Object types loaded by the first FillComboBoxByObjectType or
        /// FillCheckedListBoxByObjectType call, and null until then. Nothing here clears or reloads
        /// it, so types added to the database later are not seen by this instance, and an empty
        /// list returned after a failed load stays cached.
        /// </summary>
        private List<CompanyObjectType> _companyObjectTypes;

        public CompanyObject GetCompany(string company)
        {
            DbCommand command = GetStoredProcCommand("GetCompany");
            // The parameter has no name, so it is bound to the procedure's argument by position.
            command.Parameters.Add(new Npgsql.NpgsqlParameter() { NpgsqlDbType = NpgsqlDbType.Text, Value = company });
            List<CompanyObject> retList;
            try
            {
                retList = GetObjectsFromDataReaderList(command, CompanyObject.GetCompanyObject);
                // Only the first row is used: if three rows come back, the other two are dropped.
                // With no rows a new default CompanyObject is returned rather than null.
                return retList.Count > 0 ? retList[0] : new CompanyObject();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new CompanyObject();
            }
        }

        public IEnumerable<CompanyObject> GetCompanyObject(string parent)
        {
            return null;
        }

        public IEnumerable<CompanyObject> GetSubCompanyObject(string parent, Int16 level)
        {
            return null;
        }

        public IEnumerable<string> GetCompanyObjects()
        {
            // Each row is reduced to the text of its first column by GetStringFromDataReader.
            DbCommand command = GetStoredProcCommand("getCompanyObjects");
            try
            {
                return  GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public string ReverseConversion(string inputString)
        {
            // Sends the text to the procedure and casts its single scalar result to string. Any
            // failure, including an InvalidCastException when the procedure yields a database
            // NULL, ends in ShowError and an empty string.
            DbCommand command = GetStoredProcCommand("ReverseConversion");
            command.Parameters.Add(new Npgsql.NpgsqlParameter() { NpgsqlDbType = NpgsqlDbType.Text, Value = inputString });
            try
            {
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        public string DirectConversion(string inputString)
        {
            // Same parameter shape and fallback as ReverseConversion, calling the DirectConversion
            // procedure instead.
            DbCommand command = GetStoredProcCommand("DirectConversion");
            command.Parameters.Add(new Npgsql.NpgsqlParameter() { NpgsqlDbType = NpgsqlDbType.Text, Value = inputString });
            try
            {
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        public List<CompanyObject> GetSubCompanyObject(string parent)
        {
            DbCommand command = GetStoredProcCommand("GetSubCompanyObject");
            // Unlike GetCompany, this parameter carries the name _parent.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_parent",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = parent
            });
            try
            {
                return GetObjectsFromDataReaderList(command, CompanyObject.GetCompanyObject);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CompanyObject>();
            }
        }

        public List<CompanyObject> GetCompanyObjectByType(CompanyObjectType companyObjectType, HeatRegion heatRegion)
        {
            // A null type returns an empty list without touching the database, which also keeps
            // companyObjectType.Id below from being dereferenced.
            if (companyObjectType == null)
            {
                return new List<CompanyObject>();
            }

            DbCommand command = GetStoredProcCommand("GetCompanyObjectByType");
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "p_companyobjecttypeid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = companyObjectType.Id
            });
            // The heat-region parameter is built by the shared SqlParameters helper, the same one
            // used by the DataTable queries further down.
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return GetObjectsFromDataReaderList(command, CompanyObject.GetCompanyObject);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CompanyObject>();
            }
        }

        public List<Address> GetAddressByAdressgroup(string addressGroup, bool withFlat)
        {
            DbCommand command = GetStoredProcCommand("public.get_address_by_adressgroup");
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressGroup));
            command.Parameters.Add(SqlParameters.AddWithFlatt(withFlat));
            try
            {
                List<Address> retList = GetObjectsFromDataReaderL(command, Address.GetAddressFromDataReader);
                // A null result from the reader helper is turned into an empty list, so a
                // successful call hands back a list.
                return retList == null ? new List<Address>() : retList;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        public List<CompanyObjectAddressLink> GetAddressByCompanyObject(CompanyObject companyObject)
        {
            DbCommand command = GetStoredProcCommand("GetAddressByCompanyObject");
            // The address links are looked up by the object's FullNameForControl text rather than
            // a numeric id. companyObject is dereferenced before the try block, so a null argument
            // throws to the caller instead of reaching ShowError.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_companyObject",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObject.FullNameForControl
            });
            try
            {
                return GetObjectsFromDataReaderList(command, CompanyObjectAddressLink.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CompanyObjectAddressLink>();
            }
        }

        public List<CompanyObjectType> GetCompanyObjectTypes()
        {
            // Called directly by callers and by the two fill methods, which cache whatever this
            // returns, including the empty list produced on error.
            DbCommand command = GetStoredProcCommand("getCompanyObjectTypes");
            try
            {
                return GetObjectsFromDataReaderList(command, CompanyObjectType.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CompanyObjectType>();
            }
        }

        private static string GetStringFromDataReader(IDataReader reader)
        {
            // Reads the first column of the current row as text; a database NULL becomes an empty
            // string through DBNull.ToString.
            return reader[0].ToString();
        }

        public string AddCompanyObject(CompanyObject companyObject)
        {
            DbCommand command = GetStoredProcCommand("Add_CompanyObject");
            // The new object's name comes from FullNameForCreate(), whereas update and delete find
            // an existing object by FullNameForControl.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_company",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObject.FullNameForCreate()
            });
            // CompanyObjectType and HeatRegion must both be set. Their Id properties are read
            // here, before the try block, so a missing one throws to the caller.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_companytypeid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = companyObject.CompanyObjectType.Id
            });
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_sourceid",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = companyObject.HeatRegion.Id
            });
            try
            {
                // Callers get back one string: either the procedure's text result or, after an
                // exception, the exception's message.
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string UpdateCompanyObject(CompanyObject companyObject)
        {
            DbCommand command = GetStoredProcCommand("Update_CompanyObject");
            // _company carries the current name (FullNameForControl) to locate the object.
            // _companyNewName carries the name built by FullNameForCreate(), so the object should
            // hold its edited values when this is called.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_company",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObject.FullNameForControl
            });
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_companyNewName",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObject.FullNameForCreate()
            });
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string DeleteCompanyObject(CompanyObject companyObject)
        {
            // The object to delete is identified only by its FullNameForControl text.
            DbCommand command = GetStoredProcCommand("Delete_CompanyObject");
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_company",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObject.FullNameForControl
            });
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string SaveCompanyObjectAddressLink(CompanyObjectAddressLink companyObjectAddressLink)
        {
            DbCommand command = GetStoredProcCommand("Save_CompanyObject_Address_Link");
            // All five link fields are sent, each under an explicit parameter name.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_id",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = companyObjectAddressLink.Id
            });
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_addressObject",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObjectAddressLink.Address
            });
            // CompanyObjectId is bound as Text under the name _companyObject.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_companyObject",
                NpgsqlDbType = NpgsqlDbType.Text,
                Value = companyObjectAddressLink.CompanyObjectId
            });
            // Both period bounds are sent with the Date type.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_periodstartdate",
                NpgsqlDbType = NpgsqlDbType.Date,
                Value = companyObjectAddressLink.PeriodStartDate
            });
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_periodenddate",
                NpgsqlDbType = NpgsqlDbType.Date,
                Value = companyObjectAddressLink.PeriodEndDate
            });
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string DeleteCompanyObjectAddressLink(CompanyObjectAddressLink companyObjectAddressLink)
        {
            DbCommand command = GetStoredProcCommand("Delete_CompanyObject_Address_Link");
            // The link to delete is identified by its Id alone.
            command.Parameters.Add(new Npgsql.NpgsqlParameter()
            {
                ParameterName = "_id",
                NpgsqlDbType = NpgsqlDbType.Bigint,
                Value = companyObjectAddressLink.Id
            });
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public DataTable GetFreeAddress4CompanyObject(CompanyObjectType companyObjectType, HeatRegion heatRegion)
        {
            // This and GetDuplicateAddress4CompanyObject take the same type and heat-region
            // parameters. Both return a raw DataTable rather than mapped objects, so column names
            // come straight from the procedure's result.
            Npgsql.NpgsqlCommand command = GetStoredProcCommand("Get_Free_Address4CompanyObject_ByType");
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(companyObjectType));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // On error the caller gets a DataTable with no columns and no rows.
                return new DataTable();
            }
        }

        public DataTable GetDuplicateAddress4CompanyObject(CompanyObjectType companyObjectType, HeatRegion heatRegion)
        {
            Npgsql.NpgsqlCommand command = GetStoredProcCommand("Get_Duplicate_Address4CompanyObject_ByType");
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(companyObjectType));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return ExecuteDataTable(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public void FillComboBoxByObjectType(ComboBox cb, string CompanyObjectTypeAlias, HeatRegion heatRegion)
        {
            // The type list is loaded from the database only on the first fill call and reused
            // afterwards.
            if (_companyObjectTypes == null)
            {
                _companyObjectTypes = GetCompanyObjectTypes();
            }
            // The alias is matched exactly, case-sensitively, against each type's Name, and Find
            // takes the first match. With no match the method does nothing, leaving the control as
            // it was.
            CompanyObjectType companyObjectType = _companyObjectTypes.Find(m => m.Name == CompanyObjectTypeAlias);
            if (companyObjectType != null)
            {
                List<CompanyObject> alCompanyObjects = GetCompanyObjectByType(companyObjectType, heatRegion);
                // Items are cleared only after a type matched and its objects were fetched, so an
                // unknown alias keeps the previous items.
                cb.Items.Clear();
                foreach (CompanyObject companyObject in alCompanyObjects)
                {
                    // Each object gets the region and type used for the query. Later calls that
                    // read HeatRegion.Id or CompanyObjectType.Id, such as AddCompanyObject, then
                    // find them set on a selected item.
                    companyObject.HeatRegion = heatRegion;
                    companyObject.CompanyObjectType = companyObjectType;
                    // Objects with a null or empty Name are skipped; five rows with one blank name
                    // give four items.
                    if (!string.IsNullOrEmpty(companyObject.Name))
                    {
                        cb.Items.Add(companyObject);
                    }
                }
            }
        }

        public void FillCheckedListBoxByObjectType(CheckedListBox cb, string CompanyObjectTypeAlias,
            HeatRegion heatRegion)
        {
            if (_companyObjectTypes == null)
            {
                _companyObjectTypes = GetCompanyObjectTypes();
            }
            // Same lookup and stamping as FillComboBoxByObjectType, except that the existing items
            // are never cleared. Each call therefore adds to whatever the list already holds.
            CompanyObjectType companyObjectType = _companyObjectTypes.Find(m => m.Name == CompanyObjectTypeAlias);
            if (companyObjectType != null)
            {
                List<CompanyObject> alCompanyObjects = GetCompanyObjectByType(companyObjectType, heatRegion);
                foreach (CompanyObject companyObject in alCompanyObjects)
                {
                    companyObject.HeatRegion = heatRegion;
                    companyObject.CompanyObjectType = companyObjectType;
                    if (!string.IsNullOrEmpty(companyObject.Name))
                    {
                        cb.Items.Add(companyObject);
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает список домов обслуживаемых Объектом Учета Работ (УК, Чистотой и пр.) 
        /// </summary>
        public List<string> GetHouseListByCompanyObject(string companyObject)
        {
            // The company object text is bound through the AddAddressGroup helper, the same
            // parameter helper GetAddressByAdressgroup uses for its address group.
            DbCommand command = GetStoredProcCommand("public.get_house_by_company_object");
            command.Parameters.Add(SqlParameters.AddAddressGroup(companyObject));
            try
            {
                // Collects column 0 of every row as a string, one entry per house row.
                return GetColumnFromDataReader<string>(command, 0);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// Сохранение связи Объект учета работ-Адрес-БР
        /// </summary>
        public string SaveCompanyObjectAddressLinkService(AddressToCompanyObjectLink_Service addressToCompanyObjectLinkService)
        {
            DbCommand command = GetStoredProcCommand("save_companyobject_address_link_service");
            command.Parameters.Add(SqlParameters.AddId(addressToCompanyObjectLinkService.Id));
            // The company object comes from the nested link's CompanyObjectId, passed through
            // AddAddressGroup. AddressToCompanyObjectLink and Service are both dereferenced before
            // the try block and must be non-null.
            command.Parameters.Add(SqlParameters.AddAddressGroup(addressToCompanyObjectLinkService.AddressToCompanyObjectLink.CompanyObjectId));
            command.Parameters.Add(SqlParameters.AddAddress(addressToCompanyObjectLinkService.AddressToCompanyObjectLink.Address));
            command.Parameters.Add(SqlParameters.AddService(addressToCompanyObjectLinkService.Service.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(addressToCompanyObjectLinkService.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(addressToCompanyObjectLinkService.PeriodEndDate));
            try
            {
                // As with the other writes, the string is either the procedure's result or the
                // caught exception's message.
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Получение списка связей Объект учета работ-Адрес-БР
        /// </summary>
        public List<AddressToCompanyObjectLink_Service> GetCompanyObjectAddressLinkService(CompanyObject companyObject)
        {
            DbCommand command = GetStoredProcCommand("get_companyobject_address_link_service");
            // The records are looked up by FullNameForControl, the same key
            // GetAddressByCompanyObject uses.
            command.Parameters.Add(SqlParameters.AddAddressGroup(companyObject.FullNameForControl));
            try
            {
                return GetObjectsFromDataReaderList(command, AddressToCompanyObjectLink_Service.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<AddressToCompanyObjectLink_Service>();
            }
        }

        /// <summary>
        /// Удаление связи Объект учета работ-Адрес-БР
        /// </summary>
        public string DeleteCompanyObjectAddressLinkService(AddressToCompanyObjectLink_Service addressToCompanyObjectLinkService)
        {
            DbCommand command = GetStoredProcCommand("delete_companyobject_address_link_service");
            command.Parameters.Add(SqlParameters.AddId(addressToCompanyObjectLinkService.Id));
            // Both the record's own Id and the Id of its parent address link are sent, so the
            // nested AddressToCompanyObjectLink must be set.
            command.Parameters.Add(SqlParameters.AddAddressToCompanyObjectLinkId(addressToCompanyObjectLinkService.AddressToCompanyObjectLink.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }
    }
}
