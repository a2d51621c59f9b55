/*
 * Chooses which person fields a search matches on; 0 to 7 each name a field or a field
 * combination, the named aliases reuse those values, and 8 to 18 are further explicit values.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum ESearchBy
    {
        esbSurname = 0,
        esbSurnameName = 1,
        esbSurnameNameMiddlename = 2,
        esbName = 3,
        esbNameMiddlename = 4,
        esbMiddlename = 5,
        esbBirthday = 6,
        esbDeathdate = 7,
        // The views name the same fields in several ways.
        Surname = esbSurname,
        SurnameName = esbSurnameName,
        SurnameNameMiddlename = esbSurnameNameMiddlename,
        /// <summary>
        /// Fio, ByFIO, sbFio and ESearchByFullName all equal 2, so a switch can use only one of
        /// these labels, because two case labels with the same value do not compile.
        /// </summary>
        Fio = esbSurnameNameMiddlename,
        ByFIO = esbSurnameNameMiddlename,
        sbFio = esbSurnameNameMiddlename,
        ESearchByFullName = esbSurnameNameMiddlename,
        Name = esbName,
        NameMiddlename = esbNameMiddlename,
        Middlename = esbMiddlename,
        Birthday = esbBirthday,
        /// <summary>
        /// ESearchByBithDate equals esbBirthday, 6, and not ESearchByBithPlace, which is 8.
        /// </summary>
        ESearchByBithDate = esbBirthday,
        Deathdate = esbDeathdate,
        // Fields that only some views search by; GetConditionStr gives no condition for them.
        ESearchByBithPlace = 8,
        ByFIODeathDate = 9,
        ByFIODeathDateBirthday = 10,
        Guard = 11,
        GuardType = 12,
        Inn = 13,
        LawsuitDefendant = 14,
        LastLawsuitDefendant = 15,
        sbCodeKasko = 16,
        sbIncludeNumberDoc = 17,
        sbInnSeries = 18
    }
}
