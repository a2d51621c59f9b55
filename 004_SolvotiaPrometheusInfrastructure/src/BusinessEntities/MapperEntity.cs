namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities {
    public class MapperEntity<T> {

        /// <summary>
        /// преобразование dr в объект
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static T GetObjFromDataReader(System.Data.IDataReader dr)
        {
            // Uses the static AutoMapper configuration, so maps for T must be set up first.
            return AutoMapper.Mapper.Map<T>(dr);
        }
    }
}
