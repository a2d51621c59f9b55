/*
 * Holds one responsible tenant record for a personal account: ids, name parts, address, open and
 * close dates, phone and a list of account full numbers. Records are built from a stored-procedure
 * reader row by matching column names, copied through the copy constructor or Clone, and compared
 * by value. Equality and GetHashCode both use the same ten fields, so PhysicalPersonId,
 * ImportedNumber, CellPhoneNumber and the number list never affect either.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
	[Serializable]
	public class FlatLodger
	{
		public static string BusinessEntityLabel = "Ответственный квартиросъемщик";

		#region Private fields

		/// <summary>КЛ</summary>
		private List<AccountFullNumber> _listAccountFullNumber;

		#endregion
		
		#region Constructors

		public FlatLodger()
		{
			AccountId = Constants.Base.InvalidId;
			AddressObject = string.Empty;
			PhysicalPersonId = Constants.Base.InvalidId;
			Surname = string.Empty;
			Name = string.Empty;
			Middlename = string.Empty;
			ImportedNumber = string.Empty;
			Opened = Constants.Base.DatePeriodMax;
			Closed = Constants.Base.DatePeriodStart;
			TimeComment = string.Empty;
			// The list must exist before GetObjFromDataReader adds parsed numbers to the backing
			// field; a null list there would throw.
			ListAccountFullNumber = new List<AccountFullNumber>();
			CellPhoneNumber = string.Empty;
			IsClosed = false;
		}

		public FlatLodger(FlatLodger obj)
		{
			AccountId = obj.AccountId;
			AddressObject = obj.AddressObject;
			PhysicalPersonId = obj.PhysicalPersonId;
			Surname = obj.Surname;
			Name = obj.Name;
			Middlename = obj.Middlename;
			ImportedNumber = obj.ImportedNumber;
			Opened = obj.Opened;
			Closed = obj.Closed;
			IsClosed = obj.IsClosed;
			IsPhysicalPerson = obj.IsPhysicalPerson;
			TimeComment = obj.TimeComment;
			// The list is assigned by reference, so the copy and the source share one list and an
			// item added to either shows in both.
			ListAccountFullNumber = obj.ListAccountFullNumber;
			CellPhoneNumber = obj.CellPhoneNumber;
		}

		#endregion

		#region Methods (StoreProcedure)

		/// <summary>
		/// Загружает данные из хранимых процедур в объект.
		/// </summary>
		/// <param name="dr">Строка, полученная из хранимой процедуры </param>
		/// <returns>Возвращает загруженный объект.</returns>
		public static FlatLodger GetObjFromDataReader(IDataReader dr)
		{
			// Starting from defaults means any column the reader lacks keeps its constructor
			// value.
			var res = new FlatLodger();

			for (var i = 0; i < dr.FieldCount; i++)
			{
				// Matching is by exact, case-sensitive column name, so column order does not
				// matter and unknown columns are skipped.
				switch (dr.GetName(i))
				{
					case "accountid":
						res.AccountId = dr[i] != DBNull.Value ? (long)dr[i] : Constants.Base.InvalidId;
						break;
					case "address":
						res.AddressObject = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "surname":
						res.Surname = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "name":
						res.Name = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "middlename":
						res.Middlename = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "importednumber":
						res.ImportedNumber = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "opened":
						res.Opened = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMax;
						break;
					case "closed":
						// A null closed column yields DatePeriodMin, not the DatePeriodStart value
						// the constructor sets.
						res.Closed = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMin;
						break;
					case "isclosed":
						res.IsClosed = dr[i] != DBNull.Value ? (bool)dr[i] : false;
						break;
					case "isphysicalperson":
						res.IsPhysicalPerson = dr[i] != DBNull.Value ? (bool)(dr[i]) : false;
						break;
					case "time_comment":
						res.TimeComment = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "physicalpersonid":
						// A null here yields -1 rather than Constants.Base.InvalidId.
						res.PhysicalPersonId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
						break;
					case "cell_phone_number":
						res.CellPhoneNumber = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						break;
					case "fullnumbers":
						var fullNumbers = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
						// The value is split on commas without trimming: "A,B" gives two entries
						// and "A, B" keeps the leading space in " B"; a null or empty column
						// splits into one empty piece, so one entry built from "" is still added.
						var subFullNumbers = fullNumbers.Split(new char[] { ',' });
						foreach (var fullNumber in subFullNumbers)
						{
							var accountFullNumber = new AccountFullNumber(fullNumber);
							res._listAccountFullNumber.Add(accountFullNumber);
						}
						break;
				}
			}

			return res;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Лицевой счет
		/// </summary>
		public long AccountId { get; set; }

		/// <summary>
		/// Строковый адрес объекта (одномерные адреса).
		/// </summary>
		public string AddressObject { get; set; }

		/// <summary>
		/// Идентификационный номер, прочитанный из внешнего источника данных.
		/// </summary>
		public string ImportedNumber { get; set; }

		/// <summary>
		/// Идентификатор физического лица.
		/// </summary>
		public long PhysicalPersonId { get; set; }

		public string Surname { get; set; }
		public string Name { get; set; }
		public string Middlename { get; set; }
		public DateTime Opened { get; set; }
		public DateTime Closed { get; set; }
		public bool IsClosed { get; set; }
		public string TimeComment { get; set; }
		public bool IsPhysicalPerson { get; set; }
		public string CellPhoneNumber { get; set; }


		/// <summary>
		/// The setter accepts null; AccountFullNumberCurrent checks for it.
		/// </summary>
		public List<AccountFullNumber> ListAccountFullNumber 
		{ 
			get { return _listAccountFullNumber; } 
			set { _listAccountFullNumber = value; } 
		}

		#region Calculated properties

		/// <summary>
		/// Parts are joined with single spaces, so an empty middle name leaves a trailing space.
		/// </summary>
		public string Fio
		{
			get { return Surname + " " + Name + " " + Middlename; }
		}

		/// <summary>
		/// Returns the first list entry's number, which after loading is the first comma-separated
		/// piece, or "" when the list is null or empty.
		/// </summary>
		public string AccountFullNumberCurrent
		{
			get
			{
				return
					ListAccountFullNumber != null && ListAccountFullNumber.Count >= 1
					? ListAccountFullNumber[0].FullNumber
					: "";
			}
		}

		#endregion

		#endregion

		public override string ToString() { return Surname; }
		/// <summary>
		/// Uses the copy constructor, so the clone shares the number list.
		/// </summary>
		public object Clone() { return new FlatLodger(this); }
		/// <summary>
		/// Delegates to the == operator, so the same ten fields decide.
		/// </summary>
		public override bool Equals(object obj) { return (obj is FlatLodger) ? (this == (FlatLodger)obj) : false; }

		/// <summary>
		/// Mixes the ten fields by multiplying by 397 and XOR-ing in each hash; overflow wraps in
		/// the default unchecked context. A null string property throws here.
		/// </summary>
		public override int GetHashCode()
		{
			var result = 0;
			result = (result * 397) ^ AccountId.GetHashCode();
			result = (result * 397) ^ AddressObject.GetHashCode();
			result = (result * 397) ^ Surname.GetHashCode();
			result = (result * 397) ^ Name.GetHashCode();
			result = (result * 397) ^ Middlename.GetHashCode();
			result = (result * 397) ^ Opened.GetHashCode();
			result = (result * 397) ^ Closed.GetHashCode();
			result = (result * 397) ^ IsClosed.GetHashCode();
			result = (result * 397) ^ IsPhysicalPerson.GetHashCode();
			result = (result * 397) ^ TimeComment.GetHashCode();
			return result;
		}

		/// <summary>
		/// The casts to object make these null checks use reference comparison; without them the
		/// check would call this operator again and recurse. Two nulls are equal, one null is
		/// unequal, otherwise strings compare by ordinal value.
		/// </summary>
		public static bool operator ==(FlatLodger obj1, FlatLodger obj2)
		{
			if (((object)obj1 == null) && ((object)obj2 == null)) { return true; }

			return ((object)obj1 != null) && ((object)obj2 != null)
						? 
						(obj1.AccountId == obj2.AccountId)
						&& (obj1.AddressObject == obj2.AddressObject)
						&& (obj1.Surname == obj2.Surname)
						&& (obj1.Name == obj2.Name)
						&& (obj1.Middlename == obj2.Middlename)
						&& (obj1.Opened == obj2.Opened)
						&& (obj1.Closed == obj2.Closed)
						&& (obj1.IsClosed == obj2.IsClosed)
						&& (obj1.IsPhysicalPerson == obj2.IsPhysicalPerson)
						&& (obj1.TimeComment == obj2.TimeComment)
						
						: false;
		}

		/// <summary>
		/// Defined as the exact negation of ==, so the two never disagree.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static bool operator !=(FlatLodger obj1, FlatLodger obj2)
		{ return !(obj1 == obj2); }
	}
}
