/*
 * Maps service group lookups and address-exclusion edits onto PostgreSQL stored procedures through
 * Npgsql. Each method builds a command with GetStoredProcCommand and binds typed NpgsqlParameters
 * whose names must match the procedure's arguments. It then runs the command inside a try. On an
 * exception it hands the error to ShowError and returns a fallback: an empty list or table, -1, or
 * the exception message. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
	public class ServiceGroupService : BasePrometheusService, IServiceGroupService
	{
		#region Запрос-0103

		public List<long> GetSourceServiceGroupIds(long sourceid, DateTime datefrom)
		{
			var command = GetStoredProcCommand("getSourceServiceGroups");
			command.Parameters.AddRange(new[]
			{
				new NpgsqlParameter {ParameterName = "_sourceId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceid},
				new NpgsqlParameter {ParameterName = "_datefrom", NpgsqlDbType = NpgsqlDbType.Date,Value = datefrom}
			});
			try
			{
				// GetColumnFromDataReader is called with 1 here but with 0 in
				// GetTransactionRegisterSourceIds, so this value must match where the procedure
				// places the ids.
				return GetColumnFromDataReader<long>(command, 1);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			return new List<long>();
		}
		/// <summary>
		/// Calls the same procedure as the overload above but adds a _services bigint array. The
		/// other overload sends no _services parameter at all.
		/// </summary>
		public List<long> GetSourceServiceGroupIds(long sourceid, long[] serviceIdsFilter, DateTime datefrom)
		{
			var command = GetStoredProcCommand("getSourceServiceGroups");
			command.Parameters.AddRange(new[]
			{
				new NpgsqlParameter {ParameterName = "_sourceId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceid},
				new NpgsqlParameter {ParameterName = "_services", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint, Value = serviceIdsFilter},
				new NpgsqlParameter {ParameterName = "_datefrom", NpgsqlDbType = NpgsqlDbType.Date,Value = datefrom}
			});
			try
			{
				return GetColumnFromDataReader<long>(command, 1);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			return new List<long>();
		}


		#endregion

		#region Запрос-0156

		public DataTable ServiceGroupListByHeatRegion(long id)
		{
			var command = GetStoredProcCommand("servicegroup_list_by_hr");
			command.Parameters.AddRange(new[]
				{
					new NpgsqlParameter {ParameterName = "heat_region", NpgsqlDbType = NpgsqlDbType.Bigint, Value = id}
				});
			try
			{
				return ExecuteDataTable(command);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			// Reached only after the catch, so a failure gives an empty DataTable rather than
			// null.
			return new DataTable();
		}
		#endregion

		#region Запрос-0731

		public DataTable ServiceGroupList()
		{
			var command = GetStoredProcCommand("servicegroup_list");
			try
			{
				return ExecuteDataTable(command);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			return new DataTable();
		}
		#endregion

		#region Запрос-1587

		public long ArchivalServiceGetServiceGroupId(long serviceId, DateTime dStart, DateTime dEnd, long sourceId)
		{
			NpgsqlCommand command = new NpgsqlCommand();
			command = GetStoredProcCommand("archivalservicegetservicegroupid");

			command.Parameters.Add(SqlParameters.AddService(serviceId));
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = dStart });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodenddate", NpgsqlDbType = NpgsqlDbType.Date, Value = dEnd });
			// The sourceId argument is bound to the parameter named _servicegroupid, and the
			// procedure receives it under that name.
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_servicegroupid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceId });
			try
			{
				// GetInt64FromDataReader unboxes each row's first column to long, and only the
				// first element is returned. With no rows, group[0] throws, so the catch reports
				// it and the method returns -1.
				var group = GetObjectsFromDataReader(command, (ConvertFromDataReader<long>) GetInt64FromDataReader);
				var gr = group[0];

				return gr;
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			return -1L;
		}

		#endregion

		#region Запрос-1622

		public List<long> GetTransactionRegisterSourceIds(long id)
		{
			var command = GetStoredProcCommand("getTransactionRegisterSourceIds");
			command.Parameters.AddRange(new[]
			{
				SqlParameters.AddTransactionregisterId(id)
			});
			try
			{
				return GetColumnFromDataReader<long>(command, 0);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
			return new List<long>();
		}
		private static long GetInt64FromDataReader(IDataReader reader)
		{
			// Unboxing requires the value to be exactly a boxed long. A DBNull or an int value
			// throws InvalidCastException, which the calling method's catch handles.
			return (long)reader[0];
		}

		#endregion

		#region Запрос-2002
		public DataTable GetExclusionAddressSourceLinks(long sourceId)
		{
			var command = GetStoredProcCommand("settings.get_exclusion_address_source_links");
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_sourceId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceId });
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
		#endregion

		#region Запрос-2003
		public string AddExclusionAddressSourceLink(long sourceId, string address)
		{
			var command = GetStoredProcCommand("settings.add_exclusion_address_source_link");
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_sourceId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = sourceId });
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlDbType.Text, Value = address });
			try
			{
				// A null scalar casts to null. A non-string result throws InvalidCastException,
				// which the catch turns into its message.
				return (string)ExecuteScalar(command);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				// Returning the exception text means a procedure's own message and an error both
				// reach the caller as a string, and the type alone does not tell them apart.
				return ex.Message;
			}
		}
		#endregion

		#region Запрос-2004
		public string DeleteExclusionAddressSourceLink(long exclusionAddressSourceId)
		{
			var command = GetStoredProcCommand("settings.delete_exclusion_address_source_link");
			command.Parameters.Add(new NpgsqlParameter { ParameterName = "_exclusionId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = exclusionAddressSourceId });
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
		#endregion
	}
}
