namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// glNoAccess is -1, so an unset field reads as glPostgres (0), the superuser level.
    /// </summary>
    public enum EGrantLevel
    {
        glPostgres = 0, // Суперпользователь
        glController = 1, // Контроллер
        glLeader = 2, // Руководитель
        glSeniorSpecialist = 3, // Старший специалист
        glSpecialist = 4, // Специалист
        glSpecialistJunior = 5, //Специалист  младший
        glOnSeniorSpecialist = 6, // На старшего специалиста
        glOnSpecialistJunior = 7, // На специалиста младшего
        glSlave = 8, // Подчиненный
        glNoAccess = -1, // Нет доступа
        // Levels under the names of the staff positions that hold them.
        DEVELOPER = glPostgres,
        ADMIN = glController,
        HEAD_MANAGEMENT = glLeader,
        HEAD_SECTION = glSeniorSpecialist,
        LEADING_SPECIALIST = glSpecialist,
        JURIST = glSpecialistJunior,
        SENIOR_ECONOMIST = glOnSeniorSpecialist,
        JUNIOR_ECONOMIST = glOnSpecialistJunior,
        TEXNICAL_WORK = glSlave
    }
}
