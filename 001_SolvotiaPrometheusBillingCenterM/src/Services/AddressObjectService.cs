/*
 * Reads and writes address data through PostgreSQL stored procedures: free-text and account-based
 * address lookups, address object hierarchies and types, per-house details, address parameter
 * periods, material types, house administration types and company objects. Most methods build a
 * command with the base class's GetStoredProcCommand, add parameters, run it through a base helper
 * (scalar, non-query, DataTable or reader) and map rows with static reader methods on the entity
 * types. Most methods catch exceptions, report them through ShowError and return a fallback value
 * instead of throwing; the methods without a try block let exceptions reach the caller. The only
 * state kept between calls is the company object type list, loaded on first read and then reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Relies on the base class for command creation, execution, row mapping and error display;
    /// every database call in this class goes through those inherited helpers.
    /// </summary>
    class AddressObjectService : BasePrometheusService, IAddressObjectService
    {
        /// <summary>
        /// Cache behind GetCompanyObjectTypes. It stays null until a load succeeds, so a failed
        /// load is retried on the next read.
        /// </summary>
        private List<CompanyObjectType> _companyObjectTypes;
 
        #region Методы для показаний счетчиков
        /// <summary>
        /// Saves one address-to-house-service link with its validity period. Nothing is returned,
        /// so a failure shows only through ShowError and the caller carries on as if the save had
        /// run.
        /// </summary>
        public void SaveAddress4HouseCounter(HouseServiceAddress houseServiceAddress)
        {
            NpgsqlCommand cmd = base.GetStoredProcCommand("public.Save_Address_4House_Counter");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(houseServiceAddress.Id));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHouseServiceId(houseServiceAddress.HouseServiceId));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(houseServiceAddress.Address));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodStart(houseServiceAddress.PeriodStartDate));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodEnd(houseServiceAddress.PeriodEndDate));
            try { base.ExecuteNonQuery(cmd); }
            catch (Exception ex) { base.ShowError(ex); }
        }
        /// <summary>
        /// Only the record's Id is sent. HouseServiceId is not passed, despite the method name, so
        /// the caller must supply an object whose Id identifies the row to delete.
        /// </summary>
        public void DeleteAddressByHouseServiceId(HouseServiceAddress houseServiceAddress)
        {
            NpgsqlCommand cmd = base.GetStoredProcCommand("public.delete_address_4house_counter");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(houseServiceAddress.Id));
            try { base.ExecuteNonQuery(cmd); }
            catch (Exception ex) { base.ShowError(ex); }
        }
        /// <summary>
        /// Returns the address links for one house service. On any error the caller gets an empty
        /// list rather than null, so the result can be iterated without a null check.
        /// </summary>
        public List<HouseServiceAddress> GetAddress4HouseCounter(long houseServiceId)
        {
            var cmd = base.GetStoredProcCommand("public.Get_address_4house_counter");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHouseServiceId(houseServiceId));
            try
            {
                return GetObjectsFromDataReaderL<HouseServiceAddress>(cmd, HouseServiceAddress.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<HouseServiceAddress>();
            }
        } 
        #endregion

        #region Получение адреса
        /// <summary>
        /// Resolves a free-text address string into an Address. It returns null both when the text
        /// is not recognised and when the database rejects it, and shows a warning in either case.
        /// </summary>
        public Address GetAddress(string address)
        {
            var cmd = base.GetStoredProcCommand("GetAddress");
 
            // This parameter has no ParameterName, unlike the named parameters elsewhere in this
            // class, so the procedure receives it by position.
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = address
                });

            try
            {
                // The helper's result can be null here, which the next line checks. A non-null
                // list is read at index 0, so an empty list throws and lands in the catch below.
                var address4Print = base.GetObjectsFromDataReader(cmd, Address.GetAddressFromDataReader, false);
                var result = address4Print == null ? null : address4Print[0];
                // A null result means the procedure found nothing for the text. The user sees the
                // syntax-error caption with a message quoting the input, and the caller gets null.
                if (result == null)
                {
                    Informant.ShowWarning(RuPgErrors.ErrorMessage(RuPgErrors.ERRCODE_SYNTAX_ERROR), string.Format
("Строка: \'{0}\'{1}Не является строкой адреса!", address, Environment.NewLine), ButtonsSet.Ok);
                }
                return result;
            }
            catch (Exception ex)
            {
                // The Npgsql error is looked for on the exception itself and then one level down
                // in InnerException. Anything nested deeper counts as a non-Npgsql error and goes
                // to ShowError.
                var pge = ex as NpgsqlException ??
 (ex.InnerException is NpgsqlException ? ex.InnerException as NpgsqlException : null);
                if (pge != null)
                {
                    // SqlState exists only on PostgresException. Other Npgsql exceptions pass an
                    // empty string to GetErrorConstant. Only a code that maps to the syntax-error
                    // constant shows the "not an address" warning; any other Npgsql error is
                    // dropped without a message and still returns null.
                    if (RuPgErrors.GetErrorConstant((pge as PostgresException)?.SqlState ?? string.Empty).
Equals(RuPgErrors.ERRCODE_SYNTAX_ERROR))
                    {
                        Informant.ShowWarning(RuPgErrors.ErrorMessage(RuPgErrors.ERRCODE_SYNTAX_ERROR), string.Format
("Строка: \'{0}\'{1}Не является строкой адреса!", address, Environment.NewLine), ButtonsSet.Ok);
                    }
                }
                else
                {
                    // Errors that did not come from Npgsql are shown through the general error
                    // display.
                    base.ShowError(ex);
                }
                // Every failure path returns null here. The sibling lookups below return a new
                // empty Address instead, so callers of this method must check for null.
                return null;
            }
        }
        /// <summary>
        /// Returns the first address row for the account. Any exception, including one from
        /// indexing a result with no rows, gives an empty new Address, so a non-null result does
        /// not prove that a match was found.
        /// </summary>
        public Address GetAddressByAccount(long accountId)
        {
            var cmd = base.GetStoredProcCommand("GetAddressByAccount");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAccountId(accountId));
            try
            {
                return base.GetObjectsFromDataReader(cmd, Address.GetAddressFromDataReader)[0];
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new Address();
            }
        }
        /// <summary>
        /// Looks up an address by the imported number, sent as the named text parameter
        /// _importednumber. It takes the first row and has the same empty-Address fallback as
        /// GetAddressByAccount.
        /// </summary>
        public Address GetAddressByImportednumber(string importednumber)
        {
            var cmd = base.GetStoredProcCommand("GetAddressByImportednumber");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_importednumber",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = importednumber
            });
            try
            {
                return base.GetObjectsFromDataReader(cmd, Address.GetAddressFromDataReader)[0];
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new Address();
            }
        }
        /// <summary>
        /// Sends the address object id as an unnamed text parameter. It takes the first row and
        /// falls back to an empty Address on any error.
        /// </summary>
        public Address GetAddressByAddressObject(string addressId)
        {
            var cmd = base.GetStoredProcCommand("GetAddressByAddressObject");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = addressId
            });
            try
            {
                return base.GetObjectsFromDataReader(cmd, Address.GetAddressFromDataReader)[0];
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new Address();
            }
        } 
        #endregion

        #region Работа с классификаторами
        #region Адресные объекты
        /// <summary>
        /// Lists the address objects under the given parent, mapped to Address. An error yields an
        /// empty list.
        /// </summary>
        public IEnumerable<Address> GetAddressObject(string parent)
        {
            var cmd = base.GetStoredProcCommand("GetAddressObject");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_parent",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = parent
            });
            try
            {
                return base.GetObjectsFromDataReader(cmd, Address.GetAddressFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<Address>();
            }
        }
        
        /// <summary>
        /// Calls the same procedure as the two GetSubAddress overloads below, but keeps only the
        /// first column of each row as text.
        /// </summary>
        public IEnumerable<string> GetSubAddressObject(string parent)
        {
            var cmd = base.GetStoredProcCommand("GetSubAddressObject");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_parent",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = parent
            });
            try
            {
                return base.GetObjectsFromDataReader(cmd, GetStringFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<string>();
            }
        }
        
        /// <summary>
        /// Uses the same procedure name as GetSubAddressObject(string) but with an unnamed
        /// parameter, and maps each row to a full Address instead of a string.
        /// </summary>
        public List<Address> GetSubAddress(string parent)
        {
            var cmd = base.GetStoredProcCommand("GetSubAddressObject");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = parent
            });
            try
            {
                return base.GetObjectsFromDataReaderL(cmd, Address.GetAddressFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<Address>();
            }
        }

        /// <summary>
        /// Sends three arguments (address object id, heat region id and the _all flag) to the same
        /// procedure name. PostgreSQL picks a function by its argument list, so this call can
        /// resolve to a different signature than the one-argument calls above.
        /// </summary>
        public List<Address> GetSubAddressObject(string parent, long sourceId, bool isAll)
        {
            var cmd = base.GetStoredProcCommand("GetSubAddressObject");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_addressobjectid",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = parent
            });
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHeatRegionId(sourceId));
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_all",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                Value = isAll
            });
            try
            {
                return base.GetObjectsFromDataReaderL(cmd, Address.GetAddressFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<Address>();
            }
        }
        
        /// <summary>
        /// Returns the first column of the first row as text. Any error, including a result with no
        /// rows, returns string.Empty, so an empty result cannot be told apart from a failure.
        /// </summary>
        public string GetAddressObjectByAlias(string alias, string aliasType)
        {
            var cmd = base.GetStoredProcCommand("GetAddressObjectByAlias");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_alias",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = alias
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_aliasType",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                Value = aliasType
            });
            try
            {
                return base.GetObjectsFromDataReader(cmd, GetStringFromDataReader)[0];
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Reads only column 0. A database NULL becomes an empty string, because DBNull.ToString()
        /// returns "".
        /// </summary>
        static string GetStringFromDataReader(IDataReader reader)
        {
            return reader[0].ToString();
        }

        /// <summary>
        /// Copies the four filter values (address, self-management, hot water, multiflat) from the
        /// filter group into parameters and maps each row to an AddressHouseDetail. An error yields
        /// an empty list.
        /// </summary>
        public List<AddressHouseDetail> GetAddressHouseDetails(FiltersGroup filtersGroup)
        {
            var cmd = base.GetStoredProcCommand("public.get_address_house_details_byaddress");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(filtersGroup.Address));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsSelfManagement(filtersGroup.IsSelfManagement));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsHotWater(filtersGroup.IsHotWater));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddMultiflatFilter(filtersGroup.IsMultiflat));
            try
            {
                return base.GetObjectsFromDataReaderList(cmd, AddressHouseDetail.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<AddressHouseDetail>();
            }
        }

        /// <summary>
        /// Deletes by Id and returns the procedure's scalar text. A NULL or non-string scalar makes
        /// the cast throw, and on any error the exception message is returned in place of the
        /// procedure's own result.
        /// </summary>
        public string DeleteAddressHouseDetail(AddressHouseDetail addressHouseDetail)
        {
            var cmd = base.GetStoredProcCommand("public.delete_address_house_detail");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(addressHouseDetail.Id));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends every field of the house detail to one procedure and returns its text result. All
        /// parameters are built before the try block, so an exception while building them, such as
        /// a null HouseAdministrationType, reaches the caller instead of being caught.
        /// </summary>
        public string AddAddressHouseDetail(AddressHouseDetail addressHouseDetail)
        {
            var cmd = base.GetStoredProcCommand("public.add_address_house_detail");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(addressHouseDetail.Id));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(addressHouseDetail.Address));
            // BuildDate is sent as a PostgreSQL date, so any time-of-day part is not stored.
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_build_date",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date,
                    Value = addressHouseDetail.BuildDate
                });
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddQuantityFloors(addressHouseDetail.QuantityFloors));
            // Both areas are sent as numeric, which keeps decimal fractions exactly.
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_square_common_estate",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Numeric,
                    Value = addressHouseDetail.SquareCommonEstate
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_square_common_estate_electr",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Numeric,
                    Value = addressHouseDetail.SquareCommonEstateElectr
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_hot_water",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.HotWater
                });
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodStart(addressHouseDetail.PeriodStartDate));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodEnd(addressHouseDetail.PeriodEndDate));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDescriptionText(addressHouseDetail.Description));
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_base_document",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = addressHouseDetail.BaseDocument
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_self_management",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.SelfManagement
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_multiflat",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsMultiflat
                });
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddMaterialType(addressHouseDetail.MaterialType));
            // Each flag is passed with the number that ends its property name, and the helper
            // takes that number as its second argument. The four numbers appear in the same order
            // for the ODPU flags and for the protocol flags below.
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsExistAbilityOdpu(addressHouseDetail.IsExistAbilityOdpu1, 1));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsExistAbilityOdpu(addressHouseDetail.IsExistAbilityOdpu3, 3));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsExistAbilityOdpu(addressHouseDetail.IsExistAbilityOdpu8, 8));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsExistAbilityOdpu(addressHouseDetail.IsExistAbilityOdpu307, 307));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsProtocol(addressHouseDetail.IsProtocol1, 1));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsProtocol(addressHouseDetail.IsProtocol3, 3));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsProtocol(addressHouseDetail.IsProtocol8, 8));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddIsProtocol(addressHouseDetail.IsProtocol307, 307));
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_housing_estate",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsHousingEstate
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_communal_house",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsCommunalHouse
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_community_house",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsCommunityHouse
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_multiflat_with_boiler",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsMultiflatWithBoiler
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_decrepit_house",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsDecrepitHouse
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_electricity_less5kwt",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsElectricityLess5Kwt
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_heat_less200kcalh",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsHeatLess200Kcalh
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_single_component_hotwater",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsSingleComponentHotwater
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_open_heat_water",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsOpenHeatWater
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_is_charge_with_factor",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean,
                    Value = addressHouseDetail.IsChargeWithFactor
                });
            // HouseAdministrationType must be non-null here. Its Id is read while the parameter is
            // built, outside the try block.
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_house_administration_type_id",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer,
                    Value = addressHouseDetail.HouseAdministrationType.Id
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_service_provider_name",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = addressHouseDetail.ServiceProviderName
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_service_provider_heating_contract",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = addressHouseDetail.ServiceProviderHeatingContract
                });
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_service_provider_cold_water_contract",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = addressHouseDetail.ServiceProviderColdWaterContract
                });

            // Same result contract as DeleteAddressHouseDetail: the procedure's text on success,
            // or the exception message after ShowError.
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return ex.Message;
            }
        }

        #region AddressObjectTypes
        /// <summary>
        /// Runs the type query with level id 0 and builds one AddressObjectType from the whole
        /// result table. There is no try block, so database errors reach the caller.
        /// </summary>
        public AddressObjectType GetAddressObjectTypeById(long addressObjectTypeId)
        {
            var cmd = GetAddressObjectTypesNpgsqlCommand(addressObjectTypeId, 0);
            return new AddressObjectType(base.ExecuteDataTable(cmd), 0, string.Empty);
        }
        /// <summary>
        /// Returns the types of the levels related to the given type, offset by incrementLevel.
        /// There is no try block, so errors reach the caller.
        /// </summary>
        public List<AddressObjectType> GetAddressObjectLevelTypesOfType(long addressObjectTypeId, int incrementLevel)
        {
            var cmd = base.GetStoredProcCommand("GetAddressObjectLevelTypesOfType");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_addressObjectTypeId",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = addressObjectTypeId
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_incrementLevel",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer,
                Value = incrementLevel
            });
            return AddressObjectType.GetAddressObjectTypes(base.ExecuteDataTable(cmd), string.Empty);
        }
        /// <summary>
        /// Builds the GetAddressObjectTypes command with both ids as bigint. Its only caller in
        /// this class passes 0 as the level id.
        /// </summary>
        private NpgsqlCommand GetAddressObjectTypesNpgsqlCommand(long addressObjectTypeId, long addressObjectLevelId)
        {
            var cmd = base.GetStoredProcCommand("GetAddressObjectTypes");
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_addressObjectTypeId",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = addressObjectTypeId
            });
            cmd.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_addressObjectLevelId",
                NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                Value = addressObjectLevelId
            });
            return cmd;
        }
        #endregion
        #region Методы для формы форматирования адреса
        /// <summary>
        /// Deletes an address object and returns the errors the procedure reports. There is no try
        /// block: an exception from BeginTransaction, the query or the row mapping reaches the
        /// caller before Commit runs.
        /// </summary>
        public List<ErrorObjectFromDb> DeleteAddressObject(Address address)
        {
            var cmd = base.GetStoredProcCommand("DeleteAddressObject");

            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(address));

            // BeginTransaction needs the command's connection to be open already, so this relies
            // on GetStoredProcCommand returning a command with an open connection.
            var tran = cmd.Connection.BeginTransaction();
            var dataTable = base.ExecuteDataTable(cmd);
            // A result table with no columns means the procedure returned no result set. That case
            // becomes a list with one generic error entry whose code is 0. Otherwise each row
            // becomes an ErrorObjectFromDb.
            var errors = dataTable.Columns.Count > 0
                           ? ErrorObjectFromDb.GetErrorObjectFromDb(dataTable, string.Empty)
                           : new List<ErrorObjectFromDb>
                                 {
                                     new ErrorObjectFromDb("Произошла ошибка в функции удаления адреса в базе данных",
                                                           0)
                                 };
            tran.Commit();
            return errors;
        }
        /// <summary>
        /// Loads every material type. An error yields an empty list.
        /// </summary>
        public List<MaterialType> GetMaterialType()
        {
            var cmd = base.GetStoredProcCommand("public.get_material_types");
            try
            {
                return base.GetObjectsFromDataReaderL
                    <MaterialType>(cmd, MaterialType.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<MaterialType>();
            }
        }

        /// <summary>
        /// Filters in memory after a full reload from the database on each call, so every call runs
        /// a query. If the load fails, the result is empty.
        /// </summary>
        public List<MaterialType> GetMaterialType(bool isWallOfHouse)
        {
            return GetMaterialType().FindAll(m => m.IsWallOfHouse == isWallOfHouse);
        }

        /// <summary>
        /// Creates an address object and returns the Address row the procedure sends back. On any
        /// error it returns an empty Address.
        /// </summary>
        public Address AddAddressObject(Address address)
        {
            var npgsqlCommand = base.GetStoredProcCommand("AddAddressObject");
            npgsqlCommand.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(address));
            // Type is sent as a PostgreSQL smallint, so its value must fit in 16 bits.
            npgsqlCommand.Parameters.Add(new NpgsqlParameter
                                             {
                                                 ParameterName = "_addressObjectTypeId",
                                                 NpgsqlDbType =NpgsqlTypes.NpgsqlDbType.Smallint,
                                                 Value = address.Type
                                             });

            try
            {
                return base.GetObjectsFromDataReader(npgsqlCommand, Address.GetAddressFromDataReader)[0];
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new Address();
            }
        }

        /// <summary>
        /// Returns the stored print form of the address. An error, or a scalar that is not a
        /// string, gives string.Empty.
        /// </summary>
        public string GetAddress2Print(Address address)
        {
            var cmd = base.GetStoredProcCommand("public.get_address_2print");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(address));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Stores AddressObject2Print as the print form for the address. On failure it returns
        /// "Error: " plus the message, unlike the house-detail methods, which return the bare
        /// message, and the parameter-period methods, which return an empty string.
        /// </summary>
        public string SaveAddress2Print(Address address)
        {
            var cmd = base.GetStoredProcCommand("public.save_address_2print");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddValueText(address.AddressObject2Print));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Has no try block, so a database error reaches the caller instead of producing an empty
        /// list.
        /// </summary>
        public List<HouseAdministrationType> GetHouseAdministrationTypes()
        {
            var cmd = base.GetStoredProcCommand("public.get_House_Administration_Types");
            return base.GetObjectsFromDataReaderList(cmd, HouseAdministrationType.GetObjFromDataReader);
        }
        #endregion
        #region AddressParameters
        /// <summary>
        /// Uses the same procedure as GetAddressParameterType but passes id -1, and keeps every row
        /// returned.
        /// </summary>
        public List<AddressParameterType> GetAddressParameterTypes()
        {
            var cmd = base.GetStoredProcCommand("get_address_parameter_types");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(-1));
            try
            {
                return base.GetObjectsFromDataReaderList(cmd, AddressParameterType.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<AddressParameterType>();
            }
        }
        /// <summary>
        /// Returns the first row for the id, or a new empty AddressParameterType when there are no
        /// rows or an error occurs.
        /// </summary>
        public AddressParameterType GetAddressParameterType(long id)
        {
            var cmd = base.GetStoredProcCommand("get_address_parameter_types");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(id));
            try
            {
                var list = base.GetObjectsFromDataReaderList(cmd, AddressParameterType.GetObjFromDataReader);
                return list.Count > 0 ? list[0] : new AddressParameterType();
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new AddressParameterType();
            }
        }

        /// <summary>
        /// Lists the parameter periods matching the account, the address and the parameter type id.
        /// An error yields an empty list.
        /// </summary>
        public List<AddressParameterPeriod> GetAddressParameterPeriods(long accountId, string address, long typeId)
        {
            var cmd = base.GetStoredProcCommand("public.get_address_parameter_periods");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(address));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddType(typeId));
            try
            {
                return base.GetObjectsFromDataReaderList(cmd, AddressParameterPeriod.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<AddressParameterPeriod>();
            }
        }

        /// <summary>
        /// Saves a period with its quantity, boolean quantity, dates, base document and note.
        /// AddressParameterType must be non-null, because its Id is read before the try block. On
        /// failure the result is string.Empty, which callers cannot tell apart from an empty
        /// success result.
        /// </summary>
        public string SaveAddressParameterPeriod(AddressParameterPeriod period)
        {
            var cmd = base.GetStoredProcCommand("public.save_address_parameter_period");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(period.Id));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddAddress(period.Address));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddType(period.AddressParameterType.Id));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddQuantity(period.Quantity));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddQuantityBoolean(period.QuantityBoolean));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodStart(period.PeriodStart));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddDatePeriodEnd(period.PeriodEnd));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddBaseDocument(period.BaseDocument));
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddNote(period.Note));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Deletes by period Id and returns the procedure's text, or string.Empty on failure.
        /// </summary>
        public string DeleteAddressParameterPeriod(AddressParameterPeriod period)
        {
            var cmd = base.GetStoredProcCommand("public.Delete_address_parameter_period");
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddId(period.Id));
            try
            {
                return (string)base.ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return string.Empty;
            }
        }
        #endregion
        #region CompanyObject
        /// <summary>
        /// A property despite its method-like name. The first read queries the database. Later
        /// reads return the same cached list instance, so changes made to it by a caller are seen
        /// by every later reader.
        /// </summary>
        public List<CompanyObjectType> GetCompanyObjectTypes
        {
            get
            {
                if (_companyObjectTypes == null)
                {
                    try
                    {
                        var cmd = base.GetStoredProcCommand("public.getCompanyObjectTypes");
                        _companyObjectTypes = base.GetObjectsFromDataReaderList(cmd, CompanyObjectType.GetObjFromDataReader);
                    }
                    catch (Exception ex)
                    {
                        // After a failed load the cache stays null, so this read returns null and
                        // the next read queries again.
                        base.ShowError(ex);
                    }
                }

                return _companyObjectTypes;
            }
        }

        /// <summary>
        /// companyObjectType.Id is read while the parameter is built, outside the try block, so a
        /// null type throws to the caller. Here the heat region is passed as an object, not as the
        /// long id used in GetSubAddressObject.
        /// </summary>
        public List<CompanyObject> GetCompanyObjectByType(
            CompanyObjectType companyObjectType, HeatRegion heatRegion)
        {
            var cmd = base.GetStoredProcCommand("public.GetCompanyObjectByType");
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "p_companyobjecttypeid",
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint,
                    Value = companyObjectType.Id
                });
            cmd.Parameters.Add(Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                return base.GetObjectsFromDataReaderList(cmd, CompanyObject.GetCompanyObject);
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new List<CompanyObject>();
            }
        }

        /// <summary>
        /// Finds a company by the unnamed text parameter. It returns the first match, or a new
        /// empty CompanyObject when nothing matches or an error occurs.
        /// </summary>
        public CompanyObject GetCompany(string company)
        {
            var cmd = base.GetStoredProcCommand("GetCompany");
            cmd.Parameters.Add(new NpgsqlParameter
                {
                    NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text,
                    Value = company
                });
            try
            {
                var companyObjects = base.GetObjectsFromDataReaderList(cmd, CompanyObject.GetCompanyObject);
                return companyObjects.Count > 0 ? companyObjects[0] : new CompanyObject();
            }
            catch (Exception ex)
            {
                base.ShowError(ex);
                return new CompanyObject();
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
